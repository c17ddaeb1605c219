/*
 * Declares point-source selection and the signature of scalar gesture features.
 */
namespace GestureSharpToolkit
{
    public enum PointSource { Raw = 1, Processed };

    public delegate double GestureFeature(Gesture gesture, PointSource pointSource = PointSource.Processed);
}
