using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using System.ComponentModel;

namespace DrameTix
{
    /// <summary>
    /// 提供对权限的操作
    /// </summary>
    public class RightProxy : IDoubleCommand<RightInfo>, IDoubleSave<RightInfo>, IDoubleEdit<RightInfo>, IDbQuery<RightInfo, string>,ITreeCreator<RightInfo>
    {
        IComponentBuilder<RightInfo> _bulider;
        SystemPlatReference.IClientProxy _client;
        /// <summary>
        /// 初始化类RightProxy的实例
        /// </summary>
        /// <param name="client">代理管道</param>
        public RightProxy(SystemPlatReference.IClientProxy client)
        {
            _client = client;
            // The default builder takes this proxy as its source, so tree building calls back into
            // GetChilds, CreateRoot and GetFailingDefault here.
            _bulider = new DbComponentBuilder<RightInfo>(this);
        }
        ///<summary>
        ///初始化类RightProxy的实例
        ///</summary> 
        /// <param name="client">代理管道</param>
        ///<param name="bulider">通用树的构造器</param>
        public RightProxy(SystemPlatReference.IClientProxy client, IComponentBuilder<RightInfo> bulider)
        {
            _client = client;
            // A null builder is stored as given, and BuildTree will then fail.
            _bulider = bulider;
        }
        /// <summary>
        /// 根据Code获取公共权限信息
        /// </summary>
        /// <param name="Id">Code</param>
        /// <returns>返回公共权限信息</returns>
        public RightInfo getInstance(string Id)
        {
            var right=_client.SystemServer.getRightByCode(Id);
            return right;
        }
        /// <summary>
        /// 获取所有公共权限信息
        /// </summary>
        /// <returns>返回公共权限集合</returns>
        public IList<RightInfo> GetAll()
        {
            return _client.SystemServer.getAllRight();
        }
        /// <summary>
        /// 保存公共权限
        /// </summary>
        /// <param name="data">要保存的权限集合</param>
        public void Save(IEnumerable<RightInfo> data)
        {
            if (data != null)
                _client.SystemServer.SaveRights(data.ToList());
        }
        /// <summary>
        /// 保存窗体数据权限
        /// </summary>
        /// <param name="formId">窗体ID</param>
        /// <param name="data">要保存的权限</param>
        public void Save(Guid formId, IEnumerable<DataRestrictInfo> data)
        {
            // Null is replaced by an empty list, so the call still goes through; unlike Save of
            // rights, this lets the form's restrictions be sent as empty.
            _client.SystemServer.SaveFormRestricts(formId, data == null ? new List<DataRestrictInfo>() : data.ToList());
        }
        /// <summary>
        /// 添加权限
        /// </summary>
        /// <param name="data">权限集合</param>
        public void Add(IEnumerable<RightInfo> data)
        {
            if (data != null)
                _client.SystemServer.AddRights(data.ToList());
        }
        /// <summary>
        /// 修改权限
        /// </summary>
        /// <param name="data">权限集合</param>
        public void Update(IEnumerable<RightInfo> data)
        {
            if (data != null)
                _client.SystemServer.UpdateRights(data.ToList());
        }
        /// <summary>
        /// 删除权限
        /// </summary>
        /// <param name="data">权限集合</param>
        public void Remove(IEnumerable<RightInfo> data)
        {
            if (data != null)
                _client.SystemServer.RemoveRights(data.ToList());
        }
        /// <summary>
        /// 根据指定的根节点创建树
        /// </summary>
        /// <param name="root">指定的根节点</param>
        /// <returns>返回构造后的树</returns>
        public IComponent<RightInfo> BuildTree(RightInfo root)
        {
            // Tree building is delegated; which builder runs depends on the constructor used or
            // the last SetBuilder call.
            return _bulider.DefaultTree(root);
        }
        /// <summary>
        /// 调用构造器创建树
        /// </summary>
        /// <returns>返回构造后的树</returns>
        public IComponent<RightInfo> BuildTree()
        {
            return _bulider.DefaultTree();
        }
        /// <summary>
        /// 设置构建的构造器
        /// </summary>
        /// <param name="builder">通用树的构造器</param>
        public void SetBuilder(IComponentBuilder<RightInfo> builder)
        {
            _bulider = builder;
        }
        /// <summary>
        /// 创建根节点
        /// </summary>
        /// <returns>返回新建的公用权限</returns>
        public RightInfo CreateRoot()
        {
            return _client.SystemServer.CreateRightRoot();
        }
        ///<summary>
        ///根据指定的公共权限创建根节点
        ///</summary> 
        /// <param name="root">指定的公共权限</param>
        /// <returns>返回新建的公用权限</returns>
        public RightInfo GetRoot(RightInfo root)
        {
           return _client.SystemServer.CreateOneRightRoot(root);
        }
        /// <summary>
        /// 获取子节点
        /// </summary>
        /// <param name="parent">指定的父节点</param>
        /// <returns>返回指定节点的子节点</returns>
        public IList<RightInfo> GetChilds(RightInfo parent)
        {
            return _client.SystemServer.getRightChilds(parent);
        }
        /// <summary>
        /// 获取默认节点
        /// </summary>
        /// <returns>返回所有公共权限</returns>
        public IList<RightInfo> GetFailingDefault()
        {
            // The fallback node set is every right from the service, one round trip per call.
            return this.GetAll();
        }
        /// <summary>
        /// 根据权限获取多个人员
        /// </summary>
        /// <param name="isAnd">是否并集</param>
        /// <param name="rights">权限</param>
        /// <returns>返回人员集合</returns>
        public IList<PersonInfo> PersonHasRights(bool isAnd,params string[] rights)
        {
            // With null rights the empty list is returned and the service is not called.
            List<PersonInfo> lists = new List<PersonInfo>();
            if (rights != null)
            {
                // isAnd is passed as given; how it combines the codes is up to the service.
                lists = _client.SystemServer.PersonHasRights(isAnd, rights.ToList());
            }
            return lists;
        }
        /// <summary>
        /// 获取某人权限
        /// </summary>
        /// <param name="person">人员</param>
        /// <param name="flag">true-拥有的权限,false-未拥有的权限</param>
        /// <returns>返回权限集合</returns>
        public IList<RightInfo> GetPersonRights(PersonInfo person, bool flag)
        {
            
              // flag true asks for rights the person has, false for those the person lacks.
              return  this._client.SystemServer.GetPersonRights(person, flag);
             
        }
        /// <summary>
        /// 获取某一单位的权限
        /// </summary>
        /// <param name="organization">单位</param>
        /// <param name="flag">flag主要是Ture代表这 和单位相关的权限，false代表未和单位相关的权限</param>
        /// <returns>返回单位权限集合</returns>
        public IList<RightInfo> GetOrganizationRights(OrganizationInfo organization, bool flag)
        {
          
             return  this._client.SystemServer.GetOrganizationRights(organization, flag);
            
        }
        /// <summary>
        /// 获取某一级别的权限
        /// </summary>
        /// <param name="Level">级别</param>
        /// <param name="flag"> flag主要是Ture代表这 和级别相关的权限，false代表未和级别相关的权限</param>
        /// <returns>返回级别权限集合</returns>
        public IList<RightInfo> GetLevelRights(LevelInfo Level, bool flag)
        {
           
             return  this._client.SystemServer.GetLevelRights(Level, flag);
               
        }
      
        /// <summary>
        /// 获取某一岗位的权限
        /// </summary>
        /// <param name="post">岗位</param>
        /// <param name="flag">flag主要是Ture代表这 和岗位定额相关的权限，false代表未和岗位相关的权限</param>
        /// <returns>返回某一岗位的权限集合</returns>
        public IList<RightInfo> GetPostRights(PostInfo post, bool flag)
        {
           
             return  this._client.SystemServer.GetPostRights(post, flag);
               
        }
        /// <summary>
        /// 获取窗体数据权限
        /// </summary>
        /// <param name="formid">窗体ID</param>
        /// <returns>返回窗体数据权限</returns>
        public List<DataRestrictInfo> getDataRestricts(Guid formid)
        {
            return _client.SystemServer.getFormDataRestricts(formid);
        }

       /// <summary>
        /// 从数据库中获取权限视图
       /// </summary>
       /// <param name="formId">窗体ID</param>
       /// <returns>返回权限视图信息</returns>
        public RightDesignViewInfo getRightDesignView(Guid formId)
        {
            RightDesignViewInfo view = _client.SystemServer.getRightDesignView(formId);
            return view;
        }
       /// <summary>
       /// 保存权限视图信息
       /// </summary>
       /// <param name="view">权限视图信息</param>
        public void SaveRightDesignView(RightDesignViewInfo view)
        {
            _client.SystemServer.SaveRightDesignView(view);
        }
        /// <summary>
        /// 删除权限视图信息
        /// </summary>
        /// <param name="formId">窗体ID</param>
        public void DeleteRightDesignView(Guid formId)
        {
            _client.SystemServer.DeleteRightDesignView(formId);
        }
       /// <summary>
       /// 权限开关
       /// </summary>
       /// <param name="setting">权限开关</param>
        public void RightSwitch(Dictionary<string, RightState> setting)
        {
            _client.SystemServer.RightSwitch(setting);
        }
       /// <summary>
       /// 保存管理员权限
       /// </summary>
       /// <param name="person">对应的管理员人员</param>
       /// <param name="data">权限集合</param>
       /// <param name="category">权限分类</param>
       /// <param name="flag">是否为管理员</param>
        public void SaveManagerRights(PersonInfo person,List<RightInfo> data, RightCategory category, bool flag)
        {
            _client.SystemServer.SaveManagerRights(person, data, category, flag);
        }
       /// <summary>
       /// 分配权限
       /// </summary>
       /// <param name="formid">窗体ID</param>
       /// <param name="assigne">赋权对象</param>
        public void AssignRight(Guid formid, IEnumerable<AsssignRightInfo> assigne)
        {
            // A null assignment list is sent as empty, so the call is always made.
            _client.SystemServer.AssignBaseRight(formid, assigne == null ? new List<AsssignRightInfo>() : assigne.ToList());
        }
        /// <summary>
        /// 分配人员权限
        /// </summary>
        /// <param name="person">人员</param>
        /// <param name="right">权限</param>
        /// <param name="flag">是否</param>
        public void AssignRight(PersonInfo person,RightInfo right,bool  flag)
        {
            _client.SystemServer.AssignPersonRight(person, right, flag);
        }
        /// <summary>
        /// 分配人员权限
        /// </summary>
        /// <param name="person">人员</param>
        /// <param name="data">权限集合</param>
        /// <param name="flag">是否</param>
        public void AssignRights(PersonInfo person, IEnumerable<RightInfo> data, bool flag)
        {
            // Null data skips the call; each batch assign or remove below follows the same rule,
            // while the single-right forms always call the service.
            if (data != null)
                _client.SystemServer.AssignPersonRights(person, data.ToList(), flag);
        }
        /// <summary>
        /// 移除人员权限
        /// </summary>
        /// <param name="person">人员</param>
        /// <param name="right">权限</param>
        public void RemoveRight(PersonInfo person, RightInfo right)
        {
            _client.SystemServer.RemovePersonRight(person, right);
        }
               
        /// <summary>
        /// 移除人员权限
        /// </summary>
        /// <param name="person">人员</param>
        /// <param name="data">权限集合</param>
        public void RemoveRights(PersonInfo person,IEnumerable< RightInfo> data)
        {
           if(data!=null)
            _client.SystemServer.RemovePersonRights(person, data.ToList());
        }
        /// <summary>
        /// 分配单位权限
        /// </summary>
        /// <param name="org">单位</param>
        /// <param name="right">权限</param>
        /// <param name="flag">是否</param>
        public void AssignRight(OrganizationInfo  org, RightInfo right, bool flag)
        {
            _client.SystemServer.AssignOrgRight(org, right, flag);
        }
        /// <summary>
        /// 分配单位权限
        /// </summary>
        /// <param name="org">单位</param>
        /// <param name="data">权限集合</param>
        /// <param name="flag">是否</param>
        public void AssignRights(OrganizationInfo org, IEnumerable<RightInfo> data, bool flag)
        {
            if (data != null)
                _client.SystemServer.AssignOrgRights(org, data.ToList(), flag);
        }
        /// <summary>
        /// 移除单位权限
        /// </summary>
        /// <param name="org">单位</param>
        /// <param name="right">权限</param>
        public void RemoveRight(OrganizationInfo org, RightInfo right)
        {
            _client.SystemServer.RemoveOrgRight(org, right);
        }
        /// <summary>
        /// 移除单位权限
        /// </summary>
        /// <param name="org">单位</param>
        /// <param name="data">权限集合</param>
        public void RemoveRights(OrganizationInfo org, IEnumerable<RightInfo> data)
        {
            if (data != null)
                _client.SystemServer.RemoveOrgRights(org, data.ToList());
        }
        /// <summary>
        /// 分配岗位权限
        /// </summary>
        /// <param name="post">岗位</param>
        /// <param name="right">权限</param>
        /// <param name="flag">是否</param>
        public void AssignRight(PostInfo  post, RightInfo right, bool flag)
        {
            _client.SystemServer.AssignPostRight(post, right, flag);
        }
        /// <summary>
        /// 分配岗位权限
        /// </summary>
        /// <param name="post">岗位</param>
        /// <param name="data">权限集合</param>
        /// <param name="flag">是否</param>
        public void AssignRights(PostInfo post, IEnumerable<RightInfo> data, bool flag)
        {
            if (data != null)
                _client.SystemServer.AssignPostRights(post, data.ToList(), flag);
        }
        /// <summary>
        /// 移除岗位权限
        /// </summary>
        /// <param name="post">岗位</param>
        /// <param name="right">权限</param>
        public void RemoveRight(PostInfo post, RightInfo right)
        {
            _client.SystemServer.RemovePostRight(post, right);
        }
        /// <summary>
        /// 移除岗位权限
        /// </summary>
        /// <param name="post">岗位</param>
        /// <param name="data">权限集合</param>
        public void RemoveRights(PostInfo post, IEnumerable<RightInfo> data)
        {
            if (data != null)
                _client.SystemServer.RemovePostRights(post, data.ToList());
        }
        /// <summary>
        /// 分配级别权限
        /// </summary>
        /// <param name="level">级别</param>
        /// <param name="right">权限</param>
        /// <param name="flag">是否</param>
        public void AssignRight(LevelInfo level, RightInfo right, bool flag)
        {
            _client.SystemServer.AssignLevelRight(level, right, flag);
        }
        /// <summary>
        /// 分配级别权限
        /// </summary>
        /// <param name="level">级别</param>
        /// <param name="data">权限集合</param>
        /// <param name="flag">是否</param>
        public void AssignRights(LevelInfo level, IEnumerable<RightInfo> data, bool flag)
        {
            if (data != null)
                _client.SystemServer.AssignLevelRights(level, data.ToList(), flag);
        }
        /// <summary>
        /// 移除级别权限
        /// </summary>
        /// <param name="level">级别</param>
        /// <param name="right">权限</param>
        public void RemoveRight(LevelInfo level, RightInfo right)
        {
            _client.SystemServer.RemoveLevelRight(level, right);
        }
        /// <summary>
        /// 移除级别权限
        /// </summary>
        /// <param name="level">级别</param>
        /// <param name="data">权限集合</param>
        public void RemoveRights(LevelInfo level, IEnumerable<RightInfo> data)
        {
            if (data != null)
                _client.SystemServer.RemoveLevelRights(level, data.ToList());
        }
        /// <summary>
        /// 根据权限分类获取管理员
        /// </summary>
        /// <param name="category">权限分类</param>
        /// <returns>返回人员集合</returns>
        public IList<PersonInfo> getRightManagers(RightCategory category)
        {
            return _client.SystemServer.getRightManagers(category);
        }
       /// <summary>
       /// 根据人员和权限的分类获取权限
       /// </summary>
       /// <param name="person">人员对象</param>
       /// <param name="category">权限分类</param>
       /// <returns>返回权限的集合</returns>
        public IList<RightInfo> getManagerRights(PersonInfo person, RightCategory category)
        {
           return  _client.SystemServer.getManagerRights(person, category);
        }
        /// <summary>
        /// 数据控权
        /// </summary>
        /// <param name="formId">窗体ID</param>
        /// <param name="rights">权限</param>
        /// <param name="state">权限状态</param>
        public void switchDataRight(Guid formId, List<string> rights, RightState state)
        {
            // The rights list is passed unchanged, including null.
            _client.SystemServer.switchDataRight(formId, rights, state);
        }
        /// <summary>
        /// 清除窗体数据控权
        /// </summary>
        /// <param name="formId">窗体ID</param>
        public void clearDataRightSwitch(Guid formId)
        {
            _client.SystemServer.clearDataRightSwitch(formId);
        }
    }
}
