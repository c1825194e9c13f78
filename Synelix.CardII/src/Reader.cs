/*
 * Component that holds the native library handle, the chosen port and the connection flag for one
 * card reader. Setting Connected to true loads the library and opens the port; setting it to false
 * closes the port and frees the library. ReadCard uses the held handle, and ShowConfig, LoadConfig
 * and SaveConfig move the port setting between the dialog, this object and the ini file.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Synelix.CardII
{
    public class Reader : Component
    {
        private CardIIPort.DataType FPort;
        private IntPtr FHandle;
        private Boolean FConnected;
        private string FMessage;

        public Reader() : base()
        {
            FPort = CardIIPort.DataType.USB01;
            FHandle = IntPtr.Zero;
            FConnected = false;
        }

        private void LoadLibrary()
        {
            FHandle = PTCardUtils.CardII_LoadLibrary();
        }

        /// <summary>
        /// Does nothing while no library is loaded; otherwise it throws when the native open fails.
        /// ClosePort follows the same rule.
        /// </summary>
        private void OpenPort()
        {
            if (FHandle != IntPtr.Zero)
            {
                if (!PTCardUtils.CardII_OpenPort(FHandle, (Int32)FPort))
                {
                    throw new Exception("打开端口失败!");
                }
            }
        }

        private void ClosePort()
        {
            if (FHandle != IntPtr.Zero)
            {
                if (!PTCardUtils.CardII_ClosePort(FHandle))
                {
                    throw new Exception("关闭端口失败!");
                }
            }
        }

        private void FreeLibrary()
        {
            PTCardUtils.CardII_FreeLibrary(FHandle);
            FHandle = IntPtr.Zero;
        }

        /// <summary>
        /// FMessage first receives the read's error text. On failure that text is prefixed, giving
        /// for example "读卡失败, 信息错误为:需要重新放卡!" for return code 10.
        /// </summary>
        public Boolean ReadCard(out CardInfo Info)
        {
            if (PTCardUtils.CardII_ReadBaseMsg(FHandle, out Info, out FMessage))
            {
                FMessage = "读卡成功!";
                return true;
            }
            else
            {
                FMessage = "读卡失败, 信息错误为:" + FMessage;
                return false;
            }
        }

        public void ShowConfig()
        {
            // After OK, the old port is closed and the new one is stored, reopened only while
            // connected, and written to the ini file. Cancel changes nothing.
            using (CardIIReaderConfigForm ReaderConfigForm = new CardIIReaderConfigForm(this))
            {
                if (ReaderConfigForm.ShowDialog() == DialogResult.OK)
                {
                    ClosePort();
                    Port = ReaderConfigForm.Port;
                    if (FConnected)
                    {
                        OpenPort();
                    }
                    SaveConfig();
                }
            }
        }

        public void SaveConfig()
        {
            String FileName = System.IO.Path.Combine(Enterprise.SysIO.GetApplicationPath(), PTCardUtils.PT_ConfigFile_Name);
            Enterprise.IniFileTool.WriteInteger("Reader", "Port", (Int32)Port, FileName);
        }

        /// <summary>
        /// Closes any open port before replacing Port with the stored integer, which is cast
        /// without range checking. The current Port is passed as the default value, and Connected
        /// is left unchanged.
        /// </summary>
        public void LoadConfig()
        {
            ClosePort();
            String FileName = System.IO.Path.Combine(Enterprise.SysIO.GetApplicationPath(), PTCardUtils.PT_ConfigFile_Name);
            Port = (CardIIPort.DataType)Enterprise.IniFileTool.ReadInteger("Reader", "Port", (Int32)Port, FileName);
        }

        public CardIIPort.DataType Port
        {
            get { return FPort; }
            set { FPort = value; }
        }

        public IntPtr Handle
        {
            get { return FHandle; }
        }

        public Boolean Connected
        {
            get { return FConnected; }
            set
            {
                if (FConnected != value)
                {
                    if (value)
                    {
                        // The library is only loaded when no handle is held yet. If
                        // OpenPort throws, FConnected stays false while the library remains
                        // loaded.
                        if (FHandle == IntPtr.Zero)
                        {
                            LoadLibrary();
                        }
                        OpenPort();
                        FConnected = true;
                    }
                    else
                    {
                        // If ClosePort throws, the library stays loaded and Connected stays true.
                        ClosePort();
                        FreeLibrary();
                        FConnected = false;
                    }
                }
            }
        }

        public string Message
        {
            get { return FMessage; }
        }
    }
}
