// Stand-in for the FDT 1.x interop assembly (Jigfdt.Fdt100), which no package registry serves.
// It holds only the two interfaces that this project uses.
namespace Jigfdt.Fdt100
{
    /// <summary>
    /// The driver (DTM) object that the frame hands to the UI.
    /// </summary>
    public interface IDtm
    {
    }

    /// <summary>
    /// What the frame application calls on a driver's UI control.
    /// </summary>
    public interface IDtmActiveXControl
    {
        bool Init(string invokeId, string functionCall, IDtm dtm);

        bool PrepareToRelease();
    }
}
