/*
 * Serial checksum choices, numbered explicitly so their integer values stay fixed.
 */
namespace Database_Generator.DataModel
{
    public enum SerialChecksumType
    {
        None = 0,
        Modbus = 1
    }
}
