// Stand-in for the host program's editor input namespace: the plug-in only aliases it.
namespace Autodesk.AutoCAD.EditorInput
{
    public static class Editor
    {
    }
}
