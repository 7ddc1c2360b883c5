// Stand-in for ChinhDo.Transactions.TxFileManager: only the member the program calls. Outside an
// ambient transaction the real library copies at once; this stand-in does the same.
namespace ChinhDo.Transactions
{
    public class TxFileManager
    {
        /// <summary>
        /// Copies sourceFileName to destFileName, replacing an existing file when overwrite is set.
        /// </summary>
        public void Copy(string sourceFileName, string destFileName, bool overwrite)
        {
            System.IO.File.Copy(sourceFileName, destFileName, overwrite);
        }
    }
}
