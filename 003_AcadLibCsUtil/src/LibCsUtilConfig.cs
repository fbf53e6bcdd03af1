using System; using System.Windows.Forms;



namespace AcadLibCsUtil
{
    using AcadLibCs3d;

    /// <summary>
    /// How a fixed-length column treats a value wider than its column. The default (0) throws; the
    /// two adjusting names are one mode, cutting a set value or a formatted real to the width.
    /// </summary>
    public enum ESetValueCostraint
    {
        ThrowExceptionToNoticeToUserToFixTheSetValue = 0,
        AjustSetValueLengthBySpecifiedLength = 1,
        AjustFormatedStringLengthBySpecifiedLength = AjustSetValueLengthBySpecifiedLength
    }

    //任意から参照される設定

    public class LibCsUtilConfig : MultiThreadInsntace<LibCsUtilConfig>
    {
        /// <summary>
        /// Holds the value constraint setting used by fixed-length columns; reached through the
        /// shared kInstance.
        /// </summary>
        public class FixedLengthColConfig
        {
            private ESetValueCostraint m_setValueCostraint;
            public ESetValueCostraint SetValueCostraint { get => m_setValueCostraint; set => m_setValueCostraint = value; }
            //◆コンストラクタ

            public FixedLengthColConfig()
            {
            }
        }

        /// <summary>
        /// A single shared instance created on first use of the type, so settings changed here are
        /// seen by every caller.
        /// </summary>
        public static LibCsUtilConfig kInstance = new LibCsUtilConfig();

        public FixedLengthColConfig fixedLengthColConfig { get => m_fixedLengthColConfig; }

        //◆コンストラクタ

        public LibCsUtilConfig()
        {
        }

        //◆持ち

        private FixedLengthColConfig m_fixedLengthColConfig = new FixedLengthColConfig();

    }
}
