// Stands in for the Unity engine, which can't run here: the immediate-mode GUI, which draws nothing
// and answers the click that the host hands to each OnGUI pass.
using Numerics = System.Numerics;

namespace UnityEngine
{
    public static class GUI
    {
        static Vector3? click;

        public static Matrix4x4 matrix;
        public static bool enabled;

        // The host begins each OnGUI pass with the screen point of its click, or none.
        public static void BeginPass(Vector3? clickAt)
        {
            click = clickAt;
            enabled = true;
            matrix = new Matrix4x4 { value = Numerics.Matrix4x4.Identity };
        }

        // A button that takes the click uses it up, so no later control in the pass sees it.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            if (!enabled || click == null)
                return false;
            Numerics.Matrix4x4.Invert(matrix.value, out Numerics.Matrix4x4 toGui);
            Numerics.Vector3 p = Numerics.Vector3.Transform(new Numerics.Vector3(click.Value.x, click.Value.y, 0), toGui);
            if (p.X < position.x || p.X >= position.x + position.width || p.Y < position.y || p.Y >= position.y + position.height)
                return false;
            click = null;
            return true;
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
        }
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class GUITexture : Component
    {
        public Texture texture;
    }
}
