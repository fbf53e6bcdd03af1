namespace WELVINIA
{
    /// <summary>
    /// Members take implicit values from 0 in declared order, so inserting or reordering shifts
    /// every later value; END marks the count.
    /// </summary>
    public enum ATTRTYPE
    {
        INT,
        ENUM,
        REAL,
        STR,
        BOOL,
        INST,
        BINARY,
        SELECT,
        AGGR,
        LOGICAL,
        END
    }

    public enum LOGICAL
    {
        _FALSE,
        _TRUE,
        _UNSET,
        _UNKNOWN
    }

    public enum PromptStatus
    {
        /// <summary>
        /// Explicit values must stay fixed; reordering is harmless but renumbering changes what
        /// callers compare against.
        /// </summary>
        Keyword = -5005,
        Cancel = -5002,
        Error = -5001,
        None = 5000,
        OK = 5100
    }

    public enum SCHEMA
    {
        HEADER,
        IFC2X3,
        IFC4,
        AP214,
        END
    }
}
