/*
 * An ExportItem kind marked by its type alone; it adds no members.
 */
namespace Evvetia.KEGE.Client.Dto
{
    class Blank : ExportItem
    { }
}
