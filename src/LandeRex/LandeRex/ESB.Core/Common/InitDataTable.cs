/*
 * Declares one operation, Initialize, which takes a dictionary of string keys and string values
 * and reports its outcome as a bool.
 */
using System.Collections.Generic;

using GHSoft;
using GHSoft.DTO;
using GHSoft.Model.Entity;
using GHSoft.MetaModel.Entity;
using LandeRex.DTO;

namespace LandeRex
{
    public interface InitDataTable
    {
        /// <summary>
        /// 初始化.
        /// </summary>
        /// <param name="properties"></param>
        /// <returns></returns>
        bool Initialize(IDictionary<string, string> properties);
    }
}
