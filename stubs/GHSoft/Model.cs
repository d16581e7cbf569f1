// Stand-in for the GHSoft framework (its maker's own, not to be had): the record commands of a business class,
// their one generic implementation over ActiveRecordBase, and the service base that answers them in XML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Castle.ActiveRecord;
using GHSoft.Collections;
using GHSoft.DTO;
using GHSoft.Logging;
using GHSoft.Model.Entity;

namespace GHSoft.Model
{
    /// <summary>
    /// 记录的业务逻辑接口.
    /// </summary>
    public interface ILogicAccess<TEntity, TDTO>
    {
        WSOutputDTO<TDTO[]> GetObjectList(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        WSOutputDTO<int> GetObjectCount(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        WSOutputDTO<TDTO> GetObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        WSOutputDTO<TDTO> GetObjectById(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        WSOutputDTO<TDTO> AddObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        WSOutputDTO<TDTO> UpdateObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        WSOutputDTO<bool> DeleteObjectById(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        WSOutputDTO<bool> DeleteObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        WSOutputDTO<bool> Exists(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
    }

    /// <summary>
    /// 记录的业务逻辑: 参数 id 为编号, 其余映射属性名(不分大小写)为字段值或相等条件.
    /// </summary>
    public class LogicAccess<TEntity, TDTO> : ILogicAccess<TEntity, TDTO>
        where TEntity : AbstratDataObjectBaseESB<TEntity>
        where TDTO : class
    {
        public virtual WSOutputDTO<TDTO[]> GetObjectList(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return new WSOutputDTO<TDTO[]>() { ResultData = Find(dtoInput).Select(entity => ToDTO(entity, dtoInput)).ToArray() };
        }

        public virtual WSOutputDTO<int> GetObjectCount(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return new WSOutputDTO<int>() { ResultData = Find(dtoInput).Length };
        }

        public virtual WSOutputDTO<TDTO> GetObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return new WSOutputDTO<TDTO>() { ResultData = ToDTO(Find(dtoInput).FirstOrDefault(), dtoInput) };
        }

        public virtual WSOutputDTO<TDTO> GetObjectById(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return new WSOutputDTO<TDTO>() { ResultData = ToDTO(FindById(dtoInput), dtoInput) };
        }

        public virtual WSOutputDTO<TDTO> AddObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            TEntity entity = Activator.CreateInstance<TEntity>();
            entity.TGuid = Guid.NewGuid().ToString();
            entity.CreatedDate = DateTime.Now;
            return Save(entity, dtoInput);
        }

        public virtual WSOutputDTO<TDTO> UpdateObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return Save(FindById(dtoInput), dtoInput);
        }

        public virtual WSOutputDTO<bool> DeleteObjectById(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            FindById(dtoInput).Delete();
            return new WSOutputDTO<bool>() { ResultData = true };
        }

        public virtual WSOutputDTO<bool> DeleteObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            TEntity entity = Find(dtoInput).FirstOrDefault();
            if (entity != null)
            {
                entity.Delete();
            }
            return new WSOutputDTO<bool>() { ResultData = entity != null };
        }

        public virtual WSOutputDTO<bool> Exists(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return new WSOutputDTO<bool>() { ResultData = Find(dtoInput).Length > 0 };
        }

        /// <summary>
        /// 符合全部条件的记录.
        /// </summary>
        protected TEntity[] Find(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            Dictionary<PropertyInfo, object> fields = Fields(dtoInput);
            return ActiveRecordBase<TEntity>.FindAll()
                .Where(entity => fields.All(field => object.Equals(field.Key.GetValue(entity), field.Value)))
                .ToArray();
        }

        private static TEntity FindById(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            long id = Convert.ToInt64(dtoInput.Parameter.Params["id"], CultureInfo.InvariantCulture);
            TEntity entity = ActiveRecordBase<TEntity>.FindAll().FirstOrDefault(item => item.TID == id);
            if (entity == null)
            {
                throw new KeyNotFoundException("No record with id " + id);
            }
            return entity;
        }

        private static Dictionary<PropertyInfo, object> Fields(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            Dictionary<PropertyInfo, object> fields = new Dictionary<PropertyInfo, object>();
            foreach (KeyValuePair<string, object> param in dtoInput.Parameter.Params)
            {
                PropertyInfo property = typeof(TEntity).GetProperty(param.Key
                    , BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null && property.IsDefined(typeof(PropertyAttribute)))
                {
                    fields[property] = Convert.ChangeType(param.Value, property.PropertyType, CultureInfo.InvariantCulture);
                }
            }
            return fields;
        }

        private static WSOutputDTO<TDTO> Save(TEntity entity, WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            foreach (KeyValuePair<PropertyInfo, object> field in Fields(dtoInput))
            {
                field.Key.SetValue(entity, field.Value);
            }
            entity.Save();
            return new WSOutputDTO<TDTO>() { ResultData = ToDTO(entity, dtoInput) };
        }

        private static TDTO ToDTO(TEntity entity, WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            object getChild;
            return entity == null ? null : entity.ConvertToDTO<TDTO>(
                dtoInput.Parameter.Params.TryGetValue("getchild", out getChild) && Convert.ToBoolean(getChild));
        }
    }

    /// <summary>
    /// 服务接口: 记录的命令, 以XML应答.
    /// </summary>
    public interface IServiceBase<TBLL, TEntity, TDTO>
    {
        string GetObjectList(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        string GetObjectCount(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        string GetObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        string GetObjectById(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        string AddObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        string UpdateObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        string DeleteObjectById(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        string DeleteObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        string Exists(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
    }

    public interface IServiceFunction
    {
    }

    /// <summary>
    /// 服务基类: 调用业务类, 记录错误, 以XML应答.
    /// </summary>
    public abstract class ServiceBase<TBLL, TEntity, TDTO> : IServiceBase<TBLL, TEntity, TDTO>
        where TBLL : ILogicAccess<TEntity, TDTO>
    {
        private TBLL m_BLL;

        public TBLL BLL
        {
            get { return m_BLL; }
            set { m_BLL = value; }
        }

        public virtual string GetObjectList(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return Execute(dtoInput, () => BLL.GetObjectList(dtoInput));
        }

        public virtual string GetObjectCount(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return Execute(dtoInput, () => BLL.GetObjectCount(dtoInput));
        }

        public virtual string GetObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return Execute(dtoInput, () => BLL.GetObject(dtoInput));
        }

        public virtual string GetObjectById(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return Execute(dtoInput, () => BLL.GetObjectById(dtoInput));
        }

        public virtual string AddObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return Execute(dtoInput, () => BLL.AddObject(dtoInput));
        }

        public virtual string UpdateObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return Execute(dtoInput, () => BLL.UpdateObject(dtoInput));
        }

        public virtual string DeleteObjectById(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return Execute(dtoInput, () => BLL.DeleteObjectById(dtoInput));
        }

        public virtual string DeleteObject(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return Execute(dtoInput, () => BLL.DeleteObject(dtoInput));
        }

        public virtual string Exists(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return Execute(dtoInput, () => BLL.Exists(dtoInput));
        }

        private static string Execute<TResult>(WSInputDTO<SerializableDictionary<string, object>> dtoInput
            , Func<WSOutputDTO<TResult>> command
            , [CallerMemberName] string method = null)
        {
            WSOutputDTO<TResult> outDto = new WSOutputDTO<TResult>();
            try
            {
                outDto = command();
            }
            catch (Exception ex)
            {
                outDto.Status.Success = false;
                outDto.Status.Message = ex.ToString();
                GHLogging.Instance.Parse(LogLevel.Error.ModelEnum(1)
                    , "GHSoft.Model"
                    , method
                    , ex);
            }
            outDto.CommandName = dtoInput.Command.CommandName;
            return XmlHelper.ObjectToXml(outDto);
        }
    }
}
