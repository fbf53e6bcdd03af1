/*
 * Enumerations for attribute kinds, four-state logic values, prompt results and schemas; nothing
 * here holds logic.
 */
namespace WELVINIA
{
    public enum ATTRTYPE
    {
        ATTRTYPE_INT,
        ATTRTYPE_ENUM,
        ATTRTYPE_REAL,
        ATTRTYPE_STR,
        ATTRTYPE_BOOLEAN,
        ATTRTYPE_INST,
        ATTRTYPE_BINARY,
        ATTRTYPE_SELECT,
        ATTRTYPE_AGGR,
        ATTRTYPE_LOGICAL,
        /// <summary>
        /// Last and unassigned, so its value is 10, the count of members before it.
        /// </summary>
        ATTRTYPE_END
    }

    public enum LOGICAL
    {
        /// <summary>
        /// Value 0, so a default LOGICAL is LOGICAL_FALSE.
        /// </summary>
        LOGICAL_FALSE,
        LOGICAL_TRUE,
        LOGICAL_NULL,
        LOGICAL_UNKNOWN
    }

    public enum BcadPromptStatus
    {
        /// <summary>
        /// Values are explicit: keyword, cancel and error are negative, none and OK positive.
        /// </summary>
        PromptStatusKeyword = -5005,
        PromptStatusCancel = -5002,
        PromptStatusError = -5001,
        PromptStatusNone = 5000,
        PromptStatusOK = 5100
    }

    public enum SCHEMA
    {
        SCHEMA_HEADER,
        SCHEMA_IFC2X3,
        SCHEMA_IFC4,
        SCHEMA_AP214,
        SCHEMA_END
    }
}
