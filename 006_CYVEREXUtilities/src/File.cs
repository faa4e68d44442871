/*
 * Packs a list of files into one archive file and extracts them again. The archive holds the
 * version text as 16 UTF-16 chars, then an Int32 entry count, then one index entry per packed
 * file, then each file's bytes back to back in index order. FilePack writes the header and index
 * first and then copies the contents. FileUnPack.LoadPack reads the header and index into memory,
 * and each unpack method then reopens the archive and seeks to a file's bytes using positions
 * derived from the index. Files are looked up by the ID stored when they were packed.
 */
using System;
using System.Text;
using System.IO;

namespace CYVEREX.Utilities
{
    /// <summary>
    /// 文件索引
    /// </summary>
    public struct FILE_INDEX
    {
        /// <summary>
        /// 文件识别号
        /// </summary>
        public Int32 FileID;
        /// <summary>
        /// 文件名长度
        /// </summary>
        public Int16 NameLength;
        /// <summary>
        /// 文件名称
        /// </summary>
        public Char[] FileName;
        /// <summary>
        /// 文件在压缩包内容的偏移位置
        /// </summary>
        public Int64 Offset;
        /// <summary>
        /// 文件大小
        /// </summary>
        public Int64 Length;
    }

    /// <summary>
    /// 进度汇报句柄
    /// </summary>
    /// <param name="p_CurrentProgress">当前进度</param>
    /// <param name="p_CurrentMessage">当前文件</param>
    public delegate void ProgressHandle(int p_CurrentProgress, string p_CurrentMessage);

    /// <summary>
    /// 打包组件
    /// </summary>
    public class FilePack
    {
        /// <summary>
        /// Header text. Under the Unicode encoding below each char is written as two bytes, so the
        /// 16-char version takes 32 bytes.
        /// </summary>
        private Char[] m_VersionInfo;
        private FILE_INDEX[] m_FileIndx;
        //支持unicode中文
        private System.Text.Encoding _gb =System.Text.Encoding.Unicode ;

        /// <summary>
        /// 构造函数,初始化包文件版本信息
        /// </summary>
        public FilePack()
        {
            m_VersionInfo = new Char[16];
            // The header written is whatever CConst.MyVersion holds. LoadPack skips exactly 32
            // bytes, so the constant must stay 16 characters long.
            m_VersionInfo = CConst.MyVersion.ToCharArray();
        }

        /// <summary>
        /// 建立虚拟序列号数组
        /// </summary>
        /// <param name="p_Length"></param>
        /// <returns></returns>
        private Int32[] BuildFileID(Int32 p_Length)
        {
            // Returns 1 to p_Length in order; for example, 3 gives {1, 2, 3}. A path to a missing
            // file still uses up its ID.
            Int32[] v_FileID;
            Int32 v_Indx = 0;

            v_FileID = new Int32[p_Length];
            for (v_Indx = 0; v_Indx < p_Length; v_Indx++)
            {
                v_FileID[v_Indx] = v_Indx + 1;
            }

            return v_FileID;
        }

        /// <summary>
        /// 将文件打包(无返回提示)
        /// </summary>
        /// <param name="p_FilePath">要打包的文件集合</param>
        /// <param name="p_PackFile">生成的打包文件名,包含完整路径</param>
        /// <param name="p_DgtProgress">当前进度回调句柄</param>
        /// <returns>成功/失败</returns>
        public bool PackFile(String[] p_FilePath, String p_PackFile, ProgressHandle p_DgtProgress)
        {
            // Null or empty input returns false before any pack file is opened.
            if (p_FilePath == null || p_FilePath.Length == 0) return false;
            Int32[] v_FileID = BuildFileID(p_FilePath.Length);

            return PackFile(p_FilePath, v_FileID, p_PackFile, p_DgtProgress);
        }

        /// <summary>
        /// 将文件打包
        /// </summary>
        /// <param name="p_FilePath">要打包的文件集合</param>
        /// <param name="p_FileID">与要打包文件对应的文件标识</param>
        /// <param name="p_PackFile">生成的打包文件名,包含完整路径</param>
        /// <param name="p_DgtProgress">当前进度回调句柄</param>
        /// <returns>成功/失败</returns>
        public bool PackFile(String[] p_FilePath, Int32[] p_FileID, String p_PackFile, ProgressHandle p_DgtProgress)
        {
            bool v_RetVal = false;
            // Paths and IDs are paired by position, so both arrays must be non-null and of equal,
            // non-zero length.
            if (p_FilePath == null || p_FileID == null || p_FilePath.Length != p_FileID.Length || p_FileID.Length == 0)
            {
                return false;
            }
            int v_FileCount = p_FileID.Length;
            FileStream v_Fs = null;
            BinaryReader v_Br = null;
            FileStream v_FsPack = null;
            BinaryWriter v_BwPack = null;
            int i = 0;

            try
            {
                // FileShare.None keeps any other open of the pack file out while it is being
                // written.
                v_FsPack = new FileStream(p_PackFile, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
                v_BwPack = new BinaryWriter(v_FsPack, _gb);

                v_BwPack.Seek(0, SeekOrigin.Begin);
                v_BwPack.Write(m_VersionInfo);
                int v_PackCount = 0;
                // Only files that exist now are counted, which matches the index entries written
                // in the next loop.
                for (i = 0; i < v_FileCount; i++)
                {
                    if (File.Exists(p_FilePath[i])) v_PackCount++;
                }
                v_BwPack.Write(v_PackCount);
                v_BwPack.Flush();

                // There is one slot per input path. Slots for missing files keep their default
                // values and are never written.
                m_FileIndx = new FILE_INDEX[v_FileCount];
                FileInfo v_Fi = null;
                int v_Last = -1;

                for (i = 0; i < v_FileCount; i++)
                {
                    if (File.Exists(p_FilePath[i]))
                    {
                        v_Fi = null;
                        v_Fi = new FileInfo(p_FilePath[i]);

                        m_FileIndx[i].FileID = p_FileID[i];
                        m_FileIndx[i].NameLength = (Int16)v_Fi.Name.Length;
                        m_FileIndx[i].FileName = new Char[m_FileIndx[i].NameLength];
                        m_FileIndx[i].FileName = v_Fi.Name.ToCharArray();
                        // Offsets are relative to the start of the data region, and each one
                        // follows the previous written file. Example: files of 100 and 50 bytes
                        // get offsets 0 and 100.
                        if (v_Last < 0) m_FileIndx[i].Offset = 0;
                        else m_FileIndx[i].Offset = m_FileIndx[v_Last].Offset + m_FileIndx[v_Last].Length;
                        m_FileIndx[i].Length = v_Fi.Length;
                        v_Last = i;


                        // Each entry is an Int32 ID, an Int16 name length, the name chars, an
                        // Int64 offset and an Int64 length. That is 22 bytes plus two per name
                        // char under UTF-16, in the same order LoadPack reads them.
                        v_BwPack.Write(p_FileID[i]);
                        v_BwPack.Write(m_FileIndx[i].NameLength);
                        v_BwPack.Write(m_FileIndx[i].FileName);
                        v_BwPack.Write(m_FileIndx[i].Offset);
                        v_BwPack.Write(m_FileIndx[i].Length);
                        v_BwPack.Flush();
                    }
                }
                v_Fi = null;

                byte[] v_Bytes = null;
                // Contents are appended in the same order as the index, so each file lands at its
                // recorded offset.
                for (i = 0; i < v_FileCount; i++)
                {
                    v_Br = null;
                    v_Fs = null;
                    if (File.Exists(p_FilePath[i]))
                    {
                        v_Fs = new FileStream(p_FilePath[i], FileMode.Open, FileAccess.Read, FileShare.None);
                        v_Br = new BinaryReader(v_Fs);
                        v_Fi = null;
                        v_Fi = new FileInfo(p_FilePath[i]);

                        if (p_DgtProgress != null)
                        {
                            // The progress number is the 1-based position in the input list, so
                            // skipped paths leave gaps in the numbering.
                            p_DgtProgress(i + 1, "打包中:" + v_Fi.Name);
                        }

                        v_Bytes = null;
                        // The whole file is read in one call, so its length must fit in an Int32.
                        v_Bytes = v_Br.ReadBytes((int)v_Fi.Length);

                        v_BwPack.Write(v_Bytes);
                        v_BwPack.Flush();

                        v_Br.Close();
                        v_Fs.Close();
                    }
                }
                v_Fi = null;
                v_RetVal = true;
            }
            catch (Exception v_Ex)
            {
                // Errors go to the caller, and the finally block closes every open stream first.
                throw v_Ex;
            }
            finally
            {
                // The readers and writers are closed whether packing succeeded or failed, which
                // releases the FileShare.None locks.
                if (v_Br != null)
                {
                    v_Br.Close();
                    v_Br = null;
                }

                if (v_Fs != null)
                {
                    v_Fs.Close();
                    v_Fs = null;
                }

                if (v_BwPack != null)
                {
                    v_BwPack.Close();
                    v_BwPack = null;
                }
                if (v_FsPack != null)
                {
                    v_FsPack.Close();
                    v_FsPack = null;
                }
            }
            // True only when every existing file was copied into the pack.
            return v_RetVal;
        }
    }

    /// <summary>
    /// 解包组件
    /// </summary>
    public class FileUnPack
    {
        Char[] m_VersionInfo;
        private String m_PackFile;
        private FILE_INDEX[] m_FileIndx;
        /// <summary>
        /// Number of index entries read by LoadPack. The lookup and unpack loops stop at this
        /// count.
        /// </summary>
        private int m_FileCount;
        /// <summary>
        /// 文件名总长度
        /// </summary>
        private int m_AllFileNameLenth;
        //支持unicode中文
        private System.Text.Encoding _gb = System.Text.Encoding.Unicode;
        /// <summary>
        /// 包文件
        /// </summary>
        public String PackFile
        {
            get { return m_PackFile; }
        }
        /// <summary>
        /// 共包含的文件个数
        /// </summary>
        public Int32 FileCount
        {
            get { return m_FileCount; }
        }
        /// <summary>
        /// 文件索引表
        /// </summary>
        public FILE_INDEX[] FileIndx
        {
            get { return m_FileIndx; }
        }

        /// <summary>
        /// 构造函数,初始化包文件版本信息
        /// </summary>
        public FileUnPack()
        {
            m_VersionInfo = new Char[16];
            m_VersionInfo = CConst.MyVersion.ToCharArray();
        }

        /// <summary>
        /// 加载包文件
        /// </summary>
        /// <param name="p_PackFile">包文件名,可包含完整路径</param>
        /// <returns>成功/失败</returns>
        public bool LoadPack(String p_PackFile)
        {
            // The path is stored before the file is opened, so it is set even when loading fails.
            // UnPack reopens this path for every file it reads.
            this.m_PackFile = p_PackFile;
            FileStream fsPackFile = null;
            BinaryReader brPackFile = null;
            long v_Seek = 0;
            int v_i = 0;

            try
            {
                fsPackFile = new FileStream(p_PackFile, FileMode.Open, FileAccess.Read, FileShare.None);
                brPackFile = new BinaryReader(fsPackFile, _gb);

                //跳过版本信息
                v_Seek += 32;
                // Seeks past the 32-byte version text to the Int32 entry count. The header text
                // itself is not checked.
                brPackFile.BaseStream.Seek(v_Seek, SeekOrigin.Begin);
                this.m_FileCount = brPackFile.ReadInt32();
                v_Seek += 4;


                // Entries are read in the order FilePack wrote them. A damaged count or name
                // length throws, and LoadPack then returns false.
                m_FileIndx = new FILE_INDEX[m_FileCount];
                m_AllFileNameLenth = 0;
                for (v_i = 0; v_i < m_FileCount; v_i++)
                {
                    m_FileIndx[v_i].FileID = brPackFile.ReadInt32();
                    m_FileIndx[v_i].NameLength = brPackFile.ReadInt16();
                    m_FileIndx[v_i].FileName = brPackFile.ReadChars(m_FileIndx[v_i].NameLength);
                    m_FileIndx[v_i].Offset = brPackFile.ReadInt64();
                    m_FileIndx[v_i].Length = brPackFile.ReadInt64();
                    // Names vary in length, so the total name chars are kept; UnPack needs them to
                    // work out the size of the index and find where the data starts.
                    m_AllFileNameLenth = m_AllFileNameLenth + m_FileIndx[v_i].NameLength;
                }

                return true;
            }
            catch (Exception e)
            {
                // Any error returns false. Fields set before the failure keep their partial
                // values.
                return false;
            }
            finally
            {
                if (brPackFile != null)
                {
                    brPackFile.Close();
                    brPackFile = null;
                }
                if (fsPackFile != null)
                {
                    fsPackFile.Close();
                    fsPackFile = null;
                }
            }

        }

        /// <summary>
        /// 在文件索引中查找指定文件的子标
        /// </summary>
        /// <param name="p_FileID">文件ID</param>
        /// <returns>子标(负数表示失败)</returns>
        private int GetFileIndex(Int32 p_FileID)
        {
            Int32 v_i = 0;
            // Linear search, where the first entry wins if IDs repeat. Returns CConst.INVALID when
            // the ID is absent.
            for (v_i = 0; v_i < m_FileCount; v_i++)
            {
                if (m_FileIndx[v_i].FileID == p_FileID)
                {
                    return v_i;
                }
            }
            return CConst.INVALID;
        }

        /// <summary>
        /// 解压单个文件,返回文件内容字节流
        /// </summary>
        /// <param name="p_FileIndex">文件索引</param>
        /// <returns>文件内容</returns>
        public Byte[] UnPack(Int32 p_FileIndex)
        {

            byte[] bData = null;
            FileStream fsPackFile = null;
            BinaryReader brPackFile = null;

            try
            {
                // Opens the pack again on every call, so LoadPack must have run first to set
                // m_PackFile and the index.
                fsPackFile = new FileStream(m_PackFile, FileMode.Open, FileAccess.Read, FileShare.None);
                brPackFile = new BinaryReader(fsPackFile, _gb);
                bData = new Byte[m_FileIndx[p_FileIndex].Length];

                // The data region starts after the 32 header bytes, the 4-byte count, 22 fixed
                // bytes per entry and 2 bytes per name char. Example: two entries with names of 5
                // and 6 chars put the data at 32 + 4 + 44 + 22 = 102, so an entry with offset 100
                // is read from 202.
                long ldSeek = m_FileIndx[p_FileIndex].Offset + 32 + 4 + 22 * m_FileCount + 2 * m_AllFileNameLenth;
                brPackFile.BaseStream.Seek(ldSeek, SeekOrigin.Begin);

                // Reads Length bytes into a buffer of that size. p_FileIndex is a position in
                // FileIndx, not a file ID.
                brPackFile.Read(bData, 0, (Int32)m_FileIndx[p_FileIndex].Length);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (brPackFile != null)
                {
                    brPackFile.Close();
                    brPackFile = null;
                }

                if (fsPackFile != null)
                {
                    fsPackFile.Close();
                    fsPackFile = null;
                }
            }

            return bData;
        }

        /// <summary>
        /// 解压单个文件,另存到文件
        /// </summary>
        /// <param name="id">文件ID</param>
        /// <param name="filePathName">输出文件的文件名,可带完整路径</param>
        /// <returns>成功/失败</returns>
        public bool UnPackSingleFile(Int32 id, String filePathName)
        {
            Byte[] bData = null;
            bool b_RetVal = false;
            int v_Indx = 0;
            string v_Path = string.Empty;

            try
            {
                // Maps the file ID to its index position. An unknown ID returns false.
                v_Indx = GetFileIndex(id);
                if (v_Indx == CConst.INVALID)
                {
                    return b_RetVal;
                }

                bData = UnPack(v_Indx);
                if (bData == null)
                {
                    return b_RetVal;
                }

                OutputDataToFile(bData, filePathName);

                return true;
            }
            catch
            {
                // Any exception from reading or writing also gives false.
                return b_RetVal;
            }
        }

        /// <summary>
        /// 解压单个文件,返回文件内容字节流
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public byte[] UnPackSingleFileByte(int id)
        {
            Byte[] bData = null;
            int v_Indx = 0;
            string v_Path = string.Empty;

            try
            {
                // An unknown ID returns null, the same result as a failure.
                v_Indx = GetFileIndex(id);
                if (v_Indx == CYVEREX.Utilities.CConst.INVALID)
                {
                    return bData;
                }

                bData = UnPack(v_Indx);
                return bData;
            }
            catch
            {
                // Errors give null, the same result as an unknown ID.
                return null;
            }


        }
        /// <summary>
        /// 解压并回存指定的文件到指定的目录,保持文件名不变
        /// </summary>
        /// <param name="p_FileID">要解压的文件ID集合</param>
        /// <param name="p_Dir">文件输出目录,必须存在且拥有完全权限,否则失败</param>
        /// <param name="p_DgtProgress">当前进度回调句柄</param>
        /// <returns>成功/失败</returns>
        public bool UnPackToFile(Int32[] p_FileID, String p_Dir, ProgressHandle p_DgtProgress)
        {
            bool b_RetVal = false;
            Byte[] bData = null;
            int v_Indx = 0;
            int i = 0;
            string v_Path = string.Empty;

            try
            {
                // Stops at the first unknown ID or rejected path and returns false. Files already
                // written stay on disk.
                for (i = 0; i < p_FileID.Length; i++)
                {
                    v_Indx = GetFileIndex(p_FileID[i]);
                    if (v_Indx == CConst.INVALID)
                    {
                        return b_RetVal;
                    }

                    if (p_DgtProgress != null)
                    {
                        // The progress number is the 1-based position in p_FileID.
                        p_DgtProgress.Invoke(i + 1, "解包:" + new string(m_FileIndx[v_Indx].FileName));
                    }

                    bData = UnPack(v_Indx);
                    if (bData == null)
                    {
                        return b_RetVal;
                    }

                    // Stored names pass through GetOutputPath, so an entry name cannot place a
                    // file outside p_Dir.
                    v_Path = GetOutputPath(p_Dir, new string(m_FileIndx[v_Indx].FileName));
                    if (v_Path == null)
                    {
                        return b_RetVal;
                    }
                    OutputDataToFile(bData, v_Path);
                }

                b_RetVal = true;
            }
            catch (Exception e)
            {
                // Exceptions from unpacking or writing reach the caller instead of producing a
                // false return.
                throw e;
            }
            finally
            {

            }

            return b_RetVal;
        }

        /// <summary>
        /// 解压并回存包文件中的全部文件,保持文件名不变
        /// </summary>
        /// <param name="p_Dir">待解包的目录名,可带完整路径(该路径必须已经存在!),结尾可以是"\",可不是"\"</param>
        /// <param name="p_DgtProgress">当前进度回调句柄</param>
        /// <returns>成功/失败</returns>
        public bool UnPackAllFile(String p_Dir, ProgressHandle p_DgtProgress,int StartIndex=0)
        {
            bool b_RetVal = false;
            Byte[] v_Data = null;
            string v_FN = string.Empty;

            try
            {
                Int32 v_i;

                // StartIndex lets a caller resume from a given entry, and the entries before it
                // are skipped. Progress still counts from the absolute position, so StartIndex 3
                // reports 4 first.
                v_i = StartIndex;
                for (; v_i < m_FileCount; v_i++)
                {

                    if (p_DgtProgress != null)
                    {
                        p_DgtProgress.Invoke(v_i + 1, "解包:" + new string(m_FileIndx[v_i].FileName));
                    }

                    v_Data = null;
                    v_Data = UnPack(v_i);
                    if (v_Data == null)
                    {
                        return b_RetVal;
                    }

                    v_FN = GetOutputPath(p_Dir, new string(m_FileIndx[v_i].FileName));
                    if (v_FN == null)
                    {
                        return b_RetVal;
                    }
                    OutputDataToFile(v_Data, v_FN);
                }

                b_RetVal = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {

            }
            return b_RetVal;
        }


        /// <summary>
        /// 取得输出目录下的文件完整路径,不在该目录内时返回null
        /// </summary>
        /// <param name="p_Dir">输出目录</param>
        /// <param name="p_FileName">包内文件名</param>
        /// <returns>完整路径</returns>
        private static string GetOutputPath(String p_Dir, String p_FileName)
        {
            // A null or empty directory means the current directory. The name is combined with it
            // and normalised, so ".." segments are resolved before the check.
            string v_Base = Path.GetFullPath(string.IsNullOrEmpty(p_Dir) ? "." : p_Dir);
            string v_Full = Path.GetFullPath(Path.Combine(v_Base, p_FileName));
            // The trailing separator stops a sibling such as "out2" from matching the base "out",
            // and the comparison ignores case. Example: base C:\out with the name ..\x resolves to
            // C:\x, so null is returned.
            string v_Prefix = v_Base.EndsWith(Path.DirectorySeparatorChar.ToString()) ? v_Base : v_Base + Path.DirectorySeparatorChar;
            if (!v_Full.StartsWith(v_Prefix, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return v_Full;
        }

        /// <summary>
        /// 将数据回存到硬盘文件
        /// </summary>
        /// <param name="p_Data">数据</param>
        /// <param name="p_FileName">文件名,可包含绝对路径</param>
        private void OutputDataToFile(Byte[] p_Data, String p_FileName)
        {
            FileStream fsWriteFile = null;
            BinaryWriter brWriteFile = null;

            try
            {
                // FileMode.Create replaces an existing file. Writing a byte array stores the raw
                // bytes, so the Unicode encoding does not change the data.
                fsWriteFile = new FileStream(p_FileName, FileMode.Create, FileAccess.Write, FileShare.None);
                brWriteFile = new BinaryWriter(fsWriteFile, _gb);

                brWriteFile.Write(p_Data);
                brWriteFile.Flush();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (brWriteFile != null)
                {
                    brWriteFile.Close();
                    brWriteFile = null;
                }

                if (fsWriteFile != null)
                {
                    fsWriteFile.Close();
                    fsWriteFile = null;
                }
            }
        }

    }
}
