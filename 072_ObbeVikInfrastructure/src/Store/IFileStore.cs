/*
 * Contract shared by the file store backends. Upload returns a relative remote path, Download and
 * Downloads copy remote files into local absolute paths, Delete returns null on success and an
 * error message otherwise, and Exists reports through a result object.
 */
using System.Collections.Generic;
using ObbeVik.Infrastructure.Models;

namespace ObbeVik.Infrastructure.Store
{
    /// <summary>
    /// AliOssStore和FtpStore
    /// </summary>
    public interface IFileStore
    {
        /// <summary>
        /// 上传返回远程文件的相对路径，绝对路径请配合文件存储方地址
        /// </summary>
        string Upload(UploadParams uploadParams);

        /// <summary>
        /// 把远程文件fc下的remotePath下的remotePath文件，下载到本地目录localPath
        /// </summary>
        string Download(string fc, string remotePath, string localAbsoultePath);

        /// <summary>
        /// 把远程文件fc下的remotePaths下的文件，下载到本地目录localPaths
        /// （localAbsoultePaths数量必须和remotePaths的一样）
        /// </summary>
        string Downloads(string fc, IList<string> remotePaths, IList<string> localAbsoultePaths);

        /// <summary>
        /// 删除成功，返回null
        /// 否则返回异常信息
        /// </summary>
        string Delete(string remotePath);

        /// <summary>
        /// Unlike Delete, this reports its outcome as a BaseResult instead of a string.
        /// </summary>
        BaseResult Exists(string remotePath);
    }
}
