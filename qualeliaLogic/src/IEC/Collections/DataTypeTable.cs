namespace qualelia.qualeliaLogic.IEC.Collections
{
    // Summary:
    //     Table of data types built from a collection of IecDataType objects
    public class DataTypeTable
    {
        // Summary:
        //     Constructor
        //
        // Parameters:
        //   colidtDataTypes:
        //     Collection of IecDataType objects
        public DataTypeTable(IecDataTypeCollection colidtDataTypes)
        {
        }
    }
}
