/*
 * Business-layer folder operations. Both take the shared dictionary-wrapped input DTO; CopyFolder
 * returns a wrapped bool and ZipFolder a wrapped string.
 */
using GHSoft.DTO;
using GHSoft.Collections;
using GHSoft;
using System.Web;

namespace LandeRex.IBLL
{
    public interface IFolderHelperBLL
    {
        WSOutputDTO<bool> CopyFolder(WSInputDTO<SerializableDictionary<string, object>> dtoInput);

        /// <summary>
        /// 文件夹打包压缩.
        /// </summary>
        /// <param name="dtoInput"></param>
        /// <returns></returns>
        WSOutputDTO<string> ZipFolder(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
    }
}
