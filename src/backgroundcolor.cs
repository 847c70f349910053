/*
 * Each frame, tints both this object's camera and cam1's camera with the colour matching the
 * active weather, read by reflection from the component named Control on sun.
 */
using UnityEngine;
using System.Reflection;

[System.Serializable]
public class backgroundcolor : MonoBehaviour {

	public MonoBehaviour Control;
 	public Color cloudy;
	public Color sunny;
	public Color rainny;
	public Color snowy;
	public Color burninghot;
	public Color tornado;
	public GameObject sun;
	public GameObject cam1;

public virtual void Update () {
	
	 // Checks are independent, so if several flags are true the last one wins; if none are, the
	 // colours are left unchanged.
	 if( IsWeather("cloudy") ) {
 	camera.backgroundColor = cloudy;
 	cam1.camera.backgroundColor = cloudy;
    }
	 if( IsWeather("sunny") ) { 
 	camera.backgroundColor = sunny;
 	cam1.camera.backgroundColor = sunny;
    }
	 if( IsWeather("rainny") ) { 
 	camera.backgroundColor = rainny;
 	cam1.camera.backgroundColor = rainny;
    }
	 if( IsWeather("snowy") ) { 
 	camera.backgroundColor = snowy;
 	cam1.camera.backgroundColor = snowy;
    }
	 if( IsWeather("burninghot") ) { 
 	camera.backgroundColor = burninghot;
 	cam1.camera.backgroundColor = burninghot;
    }
	 if( IsWeather("tornado") ) { 
 	camera.backgroundColor = tornado;
 	cam1.camera.backgroundColor = tornado;
    }

}

private bool IsWeather (string weather) {
	Component control = sun.GetComponent("Control");
	System.Type type = control.GetType();
	FieldInfo field = type.GetField(weather);
	object value = field != null ? field.GetValue(control) : type.GetProperty(weather).GetValue(control, null);
	// Only a boxed true counts; null or any other value gives false.
	return true.Equals(value);
}
}
