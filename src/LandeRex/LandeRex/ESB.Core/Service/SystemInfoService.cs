/*
 * Exposes SystemInfo records as service calls returning XML strings. Read calls default getchild
 * to true before handing off to ServiceBase, and the other CRUD calls forward unchanged.
 * ExistsName and ExistsTitle wrap the matching BLL checks: a thrown exception becomes a failed
 * status with its text and a log entry. The input's command name is then copied onto the result,
 * and the WSOutputDTO<bool> is serialized with XmlHelper.
 */
using System;
using System.ServiceModel;

using GHSoft.DTO;
using GHSoft.Data;
using GHSoft.Logging;
using GHSoft.Collections;
using LandeRex.Model.Entity;
using LandeRex.IBLL;
using LandeRex.DTO;
using LandeRex.IService;

namespace LandeRex.Service
{
    [Authority("系统信息")]
    public class SystemInfoService : GHSoft.Model.ServiceBase<ISystemInfoBLL, SystemInfo, SystemInfoDTO>, ISystemInfoService
    {
        [Authority("获取列表")]
        public override string GetObjectList(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            // getchild is set to true only when the caller did not supply it; a supplied false is
            // kept. The change is made in place on the input dictionary, and GetObject and
            // GetObjectById repeat it.
            if (!dtoInput.Parameter.Params.ContainsKey("getchild"))
            {
                dtoInput.Parameter.Params.Add("getchild", true);
            }
            return base.GetObjectList(dtoInput);
        }

        [Authority("获取对象数量")]
        public override string GetObjectCount(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return base.GetObjectCount(dtoInput);
        }

        [Authority("获取对象")]
        public override string GetObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            if (!dtoInput.Parameter.Params.ContainsKey("getchild"))
            {
                dtoInput.Parameter.Params.Add("getchild", true);
            }
            return base.GetObject(dtoInput);
        }

        [Authority("按照编号获取对象")]
        public override string GetObjectById(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            if (!dtoInput.Parameter.Params.ContainsKey("getchild"))
            {
                dtoInput.Parameter.Params.Add("getchild", true);
            }
            return base.GetObjectById(dtoInput);
        }

        [Authority("添加对象")]
        public override string AddObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return base.AddObject(dtoInput);
        }

        [Authority("更新对象")]
        public override string UpdateObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return base.UpdateObject(dtoInput);
        }

        [Authority("按照编号删除对象")]
        public override string DeleteObjectById(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return base.DeleteObjectById(dtoInput);
        }

        [Authority("删除对象")]
        public override string DeleteObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return base.DeleteObject(dtoInput);
        }

        [Authority("检测对象是否存在")]
        public override string Exists(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return base.Exists(dtoInput);
        }

        public SystemInfoService()
            : base()
        {
            // This resolves straight from the container rather than through
            // ESBBLLGlobal.SystemBLL, so Container must be assigned before construction. If it is
            // unset, the Container access throws here instead of leaving BLL null as
            // ParameterService does.
            base.BLL = IBLL.ESBBLLGlobal.Container.Resolve<ISystemInfoBLL>();
        }

        [Authority("检测同名系对象是否存在")]
        public string ExistsName(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            string xmlResult = string.Empty;
            WSOutputDTO<bool> outDto = new WSOutputDTO<bool>();
            try
            {
                outDto = base.BLL.ExistsName(dtoInput);
            }
            catch (Exception ex)
            {
                // If the check throws, the result stays the local output with Success false.
                // Callers must read Status.Success before trusting the bool, because a failure is
                // not the same as a negative answer.
                outDto.Status.Success = false;
                outDto.Status.Message = ex.ToString();
                GHLogging.Instance.Parse(LogLevel.Error.ModelEnum(1)
                    , "LandeRex.Core"
                    , "ExistsName"
                    , ex);
            }
            // This is set after the try, so both answered and failed checks carry the request's
            // CommandName into the XML.
            outDto.CommandName = dtoInput.Command.CommandName;
            xmlResult = XmlHelper.ObjectToXml(outDto);
            return xmlResult;
        }

        /// <summary>
        /// Mirrors ExistsName, but delegates to the BLL title check and logs under ExistsTitle.
        /// </summary>
        [Authority("检查同标题对象是否存在")]
        public string ExistsTitle(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            string xmlResult = string.Empty;
            WSOutputDTO<bool> outDto = new WSOutputDTO<bool>();
            try
            {
                outDto = base.BLL.ExistsTitle(dtoInput);
            }
            catch (Exception ex)
            {
                outDto.Status.Success = false;
                outDto.Status.Message = ex.ToString();
                GHLogging.Instance.Parse(LogLevel.Error.ModelEnum(1)
                    , "LandeRex.Core"
                    , "ExistsTitle"
                    , ex);
            }
            outDto.CommandName = dtoInput.Command.CommandName;
            xmlResult = XmlHelper.ObjectToXml(outDto);
            return xmlResult;
        }
    }
}
