/*
 * Draws a HUD with speed and altitude derived from the camera's z position and the Earth Rotator's
 * rate, plus sliders that write both back. Start must run first: it finds the object named Earth
 * and sets its starting rate, while OnGUI caches the current camera on its first call. Pressing Q
 * quits.
 */
using TMPro;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class DetailsRenderer : MonoBehaviour
{
    private const float MeanSeaLevel = 6378137;
    private Camera _camera;
    private CameraMovement _cameraMovement;
    private Rotator _earthRotator;
    
    private float _rps;
    private float _angularVelocity;
    private float _unityUnitDisplaySize;

    private void Update()
    {
        if (UnityEngine.InputSystem.Keyboard.current.qKey.isPressed)
        {
            Application.Quit();
        }
    }

    private void Start()
    {
        _earthRotator = GameObject.Find("Earth").GetComponent<Rotator>();
        // One Unity unit stands for a fifth of MeanSeaLevel, about 1,275,627 metres.
        _unityUnitDisplaySize = MeanSeaLevel * 0.2f;
        _earthRotator.rotationsPerMinute = 0.65721625f;
    }

    void OnGUI()
    {
        if (_camera == null)
        {
            _camera = Camera.current;
            _cameraMovement = _camera.GetComponent<CameraMovement>();
        }

        // Converts RPM to radians per second; 0.65721625 rpm gives about 0.0688 rad/s.
        _rps = _earthRotator.rotationsPerMinute / 60.0f;
        _angularVelocity = _rps * 2.0f * Mathf.PI;

        var position = _camera.transform.position;
        // Five units are taken off the distance before scaling; at z = -12.656009 this gives about
        // 9,766,000 m.
        var unityUnitDistance = (Mathf.Abs(position.z) - 5.0f) * _unityUnitDisplaySize;
        // Angular velocity times the full scaled distance gives m/s, and 3.6 turns that into km/h.
        var tangentialSpeed = _angularVelocity * Mathf.Abs(position.z) * _unityUnitDisplaySize * 3.6f;
        
        GUI.Label(new Rect(10, 10, Screen.width - 330, 20), "Speed:\t" + $"{System.Math.Round(tangentialSpeed):#,###0}" + " km/h");
        GUI.Label(new Rect(10, 30, Screen.width - 330, 20), "Altitude:\t" + $"{System.Math.Round(unityUnitDistance):#,###0}" + " m");
        
        GUI.Label(new Rect(10, Screen.height - 30, Screen.width - 20, 20), "Pre-alpha \"gameplay\"");
        
        GUI.Box(new Rect(Screen.width - 310, 10, 300, 165), "", new GUIStyle{ normal = {background = Texture2D.grayTexture } } );
        GUI.Label(new Rect(Screen.width - 300, 20, 280, 20), "Altitude");
        // The left end of the slider is the nearer distance, and the returned value is written
        // back to z on every GUI pass.
        var dist = GUI.HorizontalSlider (new Rect(Screen.width - 300, 45, 280, 20), _camera.transform.position.z, -11.663388f, -20.678560f);
        _camera.transform.position = new Vector3(_camera.transform.position.x, _camera.transform.position.y, dist);
        GUI.Label(new Rect(Screen.width - 300, 75, 280, 20), "Earth RPM");
        _earthRotator.rotationsPerMinute = GUI.HorizontalSlider (new Rect(Screen.width - 300, 100, 280, 20), _earthRotator.rotationsPerMinute, 0f, 20f);
        
        // Restores the RPM that Start sets and a fixed camera distance.
        if (GUI.Button(new Rect(Screen.width - 300, 130, 280, 30),"Use E2 values"))
        {
            _camera.transform.position = new Vector3(_camera.transform.position.x, _camera.transform.position.y, -12.656009f);
            _earthRotator.rotationsPerMinute = 0.65721625f;
        }
    }
}
