/*
 * Extends the generic logic-access contract for GHParameter and ParameterDTO with tree queries.
 * One overload returns entities directly; the other two take a web-service input DTO and return
 * wrapped ParameterDTO arrays.
 */
using GHSoft.Collections;
using GHSoft.DTO;
using GHSoft.Model.Entity;
using LandeRex.DTO;

namespace LandeRex.IBLL
{
    /// <summary>
    /// 参数业务服务类(接口类).
    /// </summary>
    public interface IParameterBLL : GHSoft.Model.ILogicAccess<GHParameter, ParameterDTO>
    {
        /// <summary>
        /// 获取参数管理树.
        /// </summary>
        GHParameter[] GetParameterTree();

        WSOutputDTO<ParameterDTO[]> GetParameterTree(WSInputDTO<SerializableDictionary<string, object>> dtoInput);

        WSOutputDTO<ParameterDTO[]> GetSysParameterTree(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
    }
}
