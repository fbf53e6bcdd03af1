using System.Collections.Generic;

namespace AcadLibCsUtil
{
    using static UTIL;
    public abstract class CmdArgParserA
    {
        //検査が甘いといえば甘い
        protected string m_fileOrFolderName = "";

        protected string[] m_args;

        public string fileOrFolderName { get { return m_fileOrFolderName; } }

        public void Execute()
        {
            //オプションとファイル名       
            List<string> strs = new List<string>();
            // Arguments starting with '/' are options; any other argument becomes the file name,
            // and the last one wins, an empty one included.
            foreach (string str in m_args)
            {
                if (str.Length > 0 && str[0] == '/')
                {
                    strs.Add(str);
                }
                else
                {
                    m_fileOrFolderName = str;
                }
            }

            // Options are parsed only after every argument has been sorted, then Check runs once.
            foreach(string str in strs)
            {
                ParseOption(str);
            }

            Check();
        }

        protected abstract void ParseOption(string option);

        protected abstract void Check();

        public CmdArgParserA(string[] args)
        {
            m_args = args;
        }

    }
}
