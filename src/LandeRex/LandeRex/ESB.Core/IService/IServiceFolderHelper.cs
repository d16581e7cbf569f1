/*
 * Service-facing folder operations returning strings. ServiceFolderHelper serializes the matching
 * IFolderHelperBLL results, failures included, to XML.
 */
using GHSoft.DTO;
using GHSoft.Collections;

namespace LandeRex.IService
{
    public interface IServiceFolderHelper
    {
        string CopyFolder(WSInputDTO<SerializableDictionary<string, object>> dtoInput);

        string ZipFolder(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
    }
}
