/*
 * Value type holding an ID string, an int serial number and a long configuration key, all set
 * together by its constructor.
 */
namespace BRARITOR.Model
{
    public struct IdInfo
    {
        public string Id;

        public int SerialNum;

        public long ShareSerialConfigId;

        public IdInfo(string id, int serialNum, long shareSerialConfigId)
        {
            Id = id;
            SerialNum = serialNum;
            ShareSerialConfigId = shareSerialConfigId;
        }
    }
}
