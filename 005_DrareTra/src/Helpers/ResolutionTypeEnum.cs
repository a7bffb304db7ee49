/*
 * Two resolution values, with HD as 0 and BD as 1.
 */
namespace DrareTra.Helpers
{
    public enum ResolutionTypeEnum
    {
        HD = 0,

        BD = 1
    }


}
