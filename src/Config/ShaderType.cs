/*
 * Holds the two type strings for vertex and fragment shader scripts.
 */
namespace GlslShaderJsonConverter.Config
{
    public class ShaderType
    {

        public const string Vertex = "x-shader/x-vertex";
        public const string Fragment = "x-shader/x-fragment";
    }
}
