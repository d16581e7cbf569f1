/*
 * Service-layer contract over IParameterBLL that adds two tree queries returning strings.
 * ParameterService fills them by serializing the BLL's wrapped results to XML.
 */
using GHSoft.DTO;
using GHSoft.Collections;
using GHSoft.Model.Entity;
using LandeRex.IBLL;

namespace LandeRex.IService
{
    public interface IParameterService : GHSoft.Model.IServiceBase<IParameterBLL, GHParameter, ParameterDTO>, GHSoft.Model.IServiceFunction
    {
        string GetParameterTree(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        string GetSysParameterTree(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
    }
}
