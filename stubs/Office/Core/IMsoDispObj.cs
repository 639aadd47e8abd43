// Stand-in for Office core (office.dll): the base interface that the linked CustomXML declarations name.
namespace Microsoft.Office.Core
{
    public interface _IMsoDispObj
    {
    }
}
