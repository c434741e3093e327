/*
 * An ExportItem subtype that adds nothing beyond a distinct type.
 */
namespace Evvetia.KEGE.Client.Dto
{
    class Package : ExportItem
    {
    }
}
