/*
 * Serves the parameter tree. The top-level parameters are those whose PID is 0, and each is
 * converted to a DTO through ConvertToDTO with true. The request-facing methods wrap that array.
 * The system variant keeps only top-level parameters whose Name equals the sysname parameter.
 */
using System;
using System.Linq;

using GHSoft.Collections;
using GHSoft.DTO;
using GHSoft.Model.Entity;
using LandeRex.IBLL;

namespace LandeRex.BLL
{
    /// <summary>
    /// 参数业务服务类.
    /// </summary>
    public class ParameterBLL : GHSoft.Model.LogicAccess<GHParameter, ParameterDTO>, IParameterBLL
    {
        /// <summary>
        /// 获取参数管理树: 顶层参数, 由其下级参数到达其余参数.
        /// </summary>
        public GHParameter[] GetParameterTree()
        {
            // Every parameter is loaded and then filtered in memory, so lower-level parameters
            // never appear in the returned array themselves.
            return GHParameter.FindAll().Where(parameter => parameter.PID == 0).ToArray();
        }

        public WSOutputDTO<ParameterDTO[]> GetParameterTree(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return new WSOutputDTO<ParameterDTO[]>()
            {
                ResultData = GetParameterTree().Select(parameter => parameter.ConvertToDTO<ParameterDTO>(true)).ToArray()
            };
        }

        /// <summary>
        /// 获取一个系统(参数 sysname)的参数树.
        /// </summary>
        public WSOutputDTO<ParameterDTO[]> GetSysParameterTree(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            string sysName = Convert.ToString(dtoInput.Parameter.Params["sysname"]);
            // The Name comparison uses ==, so it is exact and case-sensitive. An unknown system
            // name gives an empty array, not an error.
            return new WSOutputDTO<ParameterDTO[]>()
            {
                ResultData = GetParameterTree().Where(parameter => parameter.Name == sysName)
                    .Select(parameter => parameter.ConvertToDTO<ParameterDTO>(true)).ToArray()
            };
        }
    }
}
