/*
 * A list of LocalFile entries that XmlSerializer writes as LConfig's UpdateFileList.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace YAutoUpdater
{
    public class UpdateFileList : List<LocalFile>
    {
        public UpdateFileList()
        {

        }
    }
}
