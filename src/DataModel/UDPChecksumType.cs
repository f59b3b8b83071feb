/*
 * UDP checksum choices. Casting 1 gives an unnamed, undefined member.
 */
namespace Database_Generator.DataModel
{
    public enum UDPChecksumType
    {
        None = 0,
        RGBLink = 2
    }
}
