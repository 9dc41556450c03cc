// Stand-in: iTextSharp 5 is not served; iTextSharp.LGPLv2.Core keeps its namespaces but names
// BaseColor.LIGHT_GRAY as LightGray. This hands the old name on to the port's colour.
using iTextSharp.text;

namespace GalsaNo
{
    internal static class BaseColorShim
    {
        extension(BaseColor)
        {
            public static BaseColor LIGHT_GRAY => BaseColor.LightGray;
        }
    }
}
