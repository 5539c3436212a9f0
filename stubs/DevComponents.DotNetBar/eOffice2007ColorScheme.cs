// Stand-in for the commercial DevComponents DotNetBar WinForms suite, which no registry serves:
// only the colour-scheme enum that QuareLia.Configuration stores as its customStyle setting.
namespace DevComponents.DotNetBar.Rendering
{
    public enum eOffice2007ColorScheme
    {
        Blue
    }
}
