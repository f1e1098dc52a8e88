/*
 * Feeds each stdin line (button flag, mouse x, y) as one input frame, then prints camera position
 * and angles.
 */
using UnityEngine;

var orbit = new MouseOrbit { target = new () };
orbit.Start ();
while (System.Console.ReadLine () is string line) {
	var f = line.Split (' ');
	Input.Frame (f[0] == "1", float.Parse (f[1]), float.Parse (f[2]));
	orbit.LateUpdate ();
	System.Console.WriteLine (orbit.transform.position + " " + orbit.transform.eulerAngles);
}
