/*
 * Exposes system parameter (GHParameter) operations as service calls that return XML strings. Most
 * CRUD overrides forward straight to ServiceBase, but the three read calls first default a
 * getchild flag to true in the caller's parameter dictionary. The two tree queries call the BLL
 * taken from ESBBLLGlobal.ParameterBLL at construction. Each turns any exception into a failed
 * status with the exception text and a log entry, stamps the input's command name on the result
 * and serializes it with XmlHelper.
 */
using System;
using System.ServiceModel;

using GHSoft.DTO;
using GHSoft.Logging;
using GHSoft.Collections;
using GHSoft.Model.Entity;
using LandeRex.IBLL;
using LandeRex.DTO;
using LandeRex.IService;

namespace LandeRex.Service
{
    [Authority("系统参数服务")]
    public class ParameterService : GHSoft.Model.ServiceBase<IParameterBLL, GHParameter, ParameterDTO>, IParameterService
    {
        [Authority("获取列表")]
        public override string GetObjectList(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            // getchild is added only when absent, so an explicit value from the caller wins. Input
            // without the key gets getchild = true, while input carrying getchild = false keeps
            // false. The change is made in place on the caller's dictionary, and GetObject and
            // GetObjectById do the same.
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

        public ParameterService()
            : base()
        {
            // This takes the cached ParameterBLL. If ESBBLLGlobal.Container has not been assigned
            // yet, this stores null, and the tree calls then fail inside their try blocks and
            // report a failed status.
            base.BLL = IBLL.ESBBLLGlobal.ParameterBLL;
        }

        [Authority("获取参数树")]
        public string GetParameterTree(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            string xmlResult = string.Empty;
            WSOutputDTO<ParameterDTO[]> outDto = new WSOutputDTO<ParameterDTO[]>();
            try
            {
                outDto = base.BLL.GetParameterTree(dtoInput);
            }
            catch (Exception ex)
            {
                // On failure outDto is still the locally constructed output, because the BLL
                // assignment never completed. The full ex.ToString() text, stack trace included,
                // is returned to the caller as the message.
                outDto.Status.Success = false;
                outDto.Status.Message = ex.ToString();
                GHLogging.Instance.Parse(LogLevel.Error.ModelEnum(1)
                    , "LandeRex.Core"
                    , "GetParameterTree"
                    , ex);
            }
            // This runs after the try on both paths, so every reply, failed or not, carries the
            // request's CommandName.
            outDto.CommandName = dtoInput.Command.CommandName;
            xmlResult = GHSoft.DTO.XmlHelper.ObjectToXml(outDto);
            return xmlResult;
        }
        /// <summary>
        /// Same shape as GetParameterTree, but it calls GetSysParameterTree on the BLL and logs
        /// under that name. Unlike the other public methods here, it carries no Authority
        /// attribute.
        /// </summary>
        public string GetSysParameterTree(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            string xmlResult = string.Empty;
            WSOutputDTO<ParameterDTO[]> outDto = new WSOutputDTO<ParameterDTO[]>();
            try
            {
                outDto = base.BLL.GetSysParameterTree(dtoInput);
            }
            catch (Exception ex)
            {
                outDto.Status.Success = false;
                outDto.Status.Message = ex.ToString();
                GHLogging.Instance.Parse(LogLevel.Error.ModelEnum(1)
                    , "LandeRex.Core"
                    , "GetSysParameterTree"
                    , ex);
            }
            outDto.CommandName = dtoInput.Command.CommandName;
            xmlResult = GHSoft.DTO.XmlHelper.ObjectToXml(outDto);
            return xmlResult;
        }
    }
}
