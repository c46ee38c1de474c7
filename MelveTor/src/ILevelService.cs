/*
 * Declares the WCF contract for level records: batch save, add, update and remove, plus lookup by
 * id and listing all levels.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;
using PELRILOR.SysManager.Model;

namespace MelveTor
{
    [ServiceContract]
    public interface ILevelService
    {
        /// <summary>
        /// The explicit names give the batch operations stable wire names independent of the C#
        /// method names.
        /// </summary>
        [OperationContract(Name="SaveLevels")]
        void Save(IEnumerable<LevelInfo> data);
        [OperationContract(Name="AddLevels")]
        void Add(IEnumerable<LevelInfo> data);
        [OperationContract(Name="UpdateLevels")]
        void Update(IEnumerable<LevelInfo> data);
        [OperationContract(Name="RemoveLevels")]
        void Remove(IEnumerable<LevelInfo> data);
        [OperationContract]
        LevelInfo getLevelById(Guid id);
        [OperationContract]
        IList<LevelInfo> getAllLevel();
    }
}
