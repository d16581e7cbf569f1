/*
 * Copies a folder tree and packs a folder into a zip archive for service requests, taking both
 * paths from the request's parameter dictionary. The public CopyFolder converts the parameters and
 * hands off to the private recursive copy. That copy handles each level's files first, then
 * recurses into its subfolders.
 */
using System;
using System.IO;
using System.IO.Compression;

using GHSoft.Collections;
using GHSoft.DTO;
using LandeRex.IBLL;

namespace LandeRex.BLL
{
    /// <summary>
    /// 文件夹管理业务类.
    /// </summary>
    public class FolderHelperBLL : IFolderHelperBLL
    {
        /// <summary>
        /// 复制文件夹(参数 source)及其文件与子文件夹到 target.
        /// </summary>
        public WSOutputDTO<bool> CopyFolder(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            CopyFolder(new DirectoryInfo(Convert.ToString(dtoInput.Parameter.Params["source"]))
                , Convert.ToString(dtoInput.Parameter.Params["target"]));
            // The reply is true whenever the copy returns, because a failed copy surfaces as an
            // exception rather than a false result.
            return new WSOutputDTO<bool>() { ResultData = true };
        }

        /// <summary>
        /// 文件夹(参数 source)打包为zip文件 target, 缺省为 source.zip.
        /// </summary>
        public WSOutputDTO<string> ZipFolder(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            string source = Convert.ToString(dtoInput.Parameter.Params["source"]);
            object target;
            // Trimming the trailing separator places the default archive beside the folder:
            // "C:\data\" gives "C:\data.zip" rather than "C:\data\.zip" inside the folder itself.
            string zipFile = dtoInput.Parameter.Params.TryGetValue("target", out target)
                ? Convert.ToString(target) : source.TrimEnd(Path.DirectorySeparatorChar) + ".zip";
            // CreateFromDirectory throws when the zip file already exists, so an earlier archive
            // at the same path is never overwritten.
            ZipFile.CreateFromDirectory(source, zipFile);
            return new WSOutputDTO<string>() { ResultData = zipFile };
        }

        private static void CopyFolder(DirectoryInfo source, string target)
        {
            FileInfo[] files = source.GetFiles();
            Directory.CreateDirectory(target);
            foreach (FileInfo file in files)
            {
                // Overwrite is true, so same-named files in the target are replaced, while target
                // files missing from the source are left in place.
                file.CopyTo(Path.Combine(target, file.Name), true);
            }
            foreach (DirectoryInfo folder in source.GetDirectories())
            {
                CopyFolder(folder, Path.Combine(target, folder.Name));
            }
        }
    }
}
