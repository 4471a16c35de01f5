/*
 * Numeric codes for elementary, string and compound data types, each value given explicitly.
 */
namespace Mpal.Model
{
    public enum DataType
    {
        BOOL = 1, SINT = 2, INT = 3, DINT = 4, LINT = 5, USINT = 6, UINT = 7, UDINT = 8, ULINT = 9, 
        REAL = 10, LREAL = 11, 
        BYTE = 13, WORD = 14, DWORD = 15, LWORD = 16,
        /// <summary>
        /// STRING keeps code 12, though it is declared after the bit-string types.
        /// </summary>
        STRING = 12, WSTRING =17,
        STRUCT = 18, ARRAY = 19, UDT = 20, FB = 21, TYPEID = 22, ENUM = 23
    }
}
