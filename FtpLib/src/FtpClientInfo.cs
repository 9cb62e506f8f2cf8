/*
 * Holds the settings for one FTP server, namely address, login, password, group name and a
 * selection flag, plus the files queued for upload. FtpClient derives from it and fills these
 * through its properties. The class is marked as an XML root, and its parameterless constructor
 * lets XmlSerializer create instances.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace FtpLib
{
    [XmlRootAttribute]
    public class FtpClientInfo
    {
        private string ftpAddress;

        private string userName;

        private string userPassword;

        private string group;

        private List<FileInfoLib> filesForUpload;

        /// <summary>
        /// New entries start out selected.
        /// </summary>
        private bool selected = true;


        public FtpClientInfo()
        {
            
        }

        /// <summary>
        /// Leaves the group name and upload list null.
        /// </summary>
        public FtpClientInfo(string sFtpAddress, string sUserName, string sUserPassword)
        {
            ftpAddress = sFtpAddress;
            userName = sUserName;
            userPassword = sUserPassword;
        }

        public string FtpAddress
        {
            set
            {
                ftpAddress = value;
            }
            get
            {
                return ftpAddress;
            }
        }

        public string UserName
        {
            set
            {
                userName = value;
            }
            get
            {
                return userName;
            }
        }

        /// <summary>
        /// These attributes hide the member from property grids and designer code generation; they
        /// do not stop XmlSerializer from writing it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string UserPassword
        {
            set
            {
                userPassword = value;
            }
            get
            {
                return userPassword;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string GroupName
        {
            set
            {
                group = value;
            }
            get
            {
                return group;
            }
        }

        public bool Selected
        {
            set
            {
                selected = value;
            }
            get
            {
                return selected;
            }
        }

        /// <summary>
        /// Protected so only derived classes such as FtpClient can read or set the queue;
        /// XmlSerializer skips non-public members, so the queue is never serialized.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected List<FileInfoLib> FilesForUpload
        {
            set
            {
                filesForUpload = value;
            }
            get
            {
                return filesForUpload;
            }
        }
    }
}
