// Stand-in for the IrisSkin skin engine (a renderer): it keeps its settings and paints nothing, so
// the forms keep the plain look of Windows Forms. No skin file is needed.
namespace Sunisoft.IrisSkin
{
    public class SkinEngine
    {
        public bool SkinAllForm { get; set; }

        public string SkinFile { get; set; }
    }
}
