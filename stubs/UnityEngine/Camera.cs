// Stand-in for the Unity engine, not the engine itself: screen, mouse, camera and 2D hit test,
// written from what the game's scripts, the start and the tests call.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float _x, float _y) { x = _x; y = _y; }
        public static implicit operator Vector2(Vector3 _v) => new Vector2(_v.x, _v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float _x, float _y, float _z) { x = _x; y = _y; z = _z; }
    }

    // The device's screen in pixels; the start and the tests may set it.
    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        static bool down, up;

        public static bool GetMouseButtonDown(int _button) => _button == 0 && down;
        public static bool GetMouseButtonUp(int _button) => _button == 0 && up;

        // The start and the tests press and release the mouse; each lasts the next frame.
        public static void Press(float _x, float _y) { mousePosition = new Vector3(_x, _y, 0); down = true; }
        public static void Release(float _x, float _y) { mousePosition = new Vector3(_x, _y, 0); up = true; }
        internal static void EndFrame() { down = up = false; }
    }

    public class Camera : Component
    {
        public float orthographicSize = 5;

        public static Camera main => (Camera)FindObjectOfType(typeof(Camera));

        // orthographicSize is half the height that the screen shows, in world units.
        public Vector3 ScreenToWorldPoint(Vector3 _position)
        {
            float unit = orthographicSize * 2 / Screen.height;
            Vector3 center = transform.position;
            return new Vector3(center.x + (_position.x - Screen.width / 2f) * unit, center.y + (_position.y - Screen.height / 2f) * unit, center.z);
        }
    }

    public class Collider2D : Component { }

    // A box of the given size around its object's position.
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public static class Physics2D
    {
        public static Collider2D OverlapPoint(Vector2 _point) => GameObject.ActiveComponents().OfType<BoxCollider2D>().FirstOrDefault(c =>
            Math.Abs(_point.x - c.transform.position.x) <= c.size.x / 2 && Math.Abs(_point.y - c.transform.position.y) <= c.size.y / 2);
    }
}
