/*
 * Plain data holders for a message: an id, a TalkContinue flag and an ordered list of commands,
 * each with a command type, numeric and text parameters, and text and name keys. This
 * LcDataCommand is a separate class from the one in MasterDataSequence.
 */
using System.Collections.Generic;

namespace MasterDataMessage
{
    //-------------------------------------------------------------------------
    public class LcDataMessage
    {
        public int Id { get; set; }
        public bool TalkContinue { get; set; }
        public List<LcDataCommand> Commands = new List<LcDataCommand>();
    }

    //-------------------------------------------------------------------------
    public class LcDataCommand
    {
        public ECommandType Command { get; set; }
        public int[] Params { get; set; }
        public string[] ParamsTxt { get; set; }
        public string TextKey { get; set; }
        public string NameKey { get; set; }
    }
}
