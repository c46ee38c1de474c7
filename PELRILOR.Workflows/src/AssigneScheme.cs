/*
 * Serializable description of how an activity's work is assigned. AssignType selects the
 * assignment method, and PreviousLevel gives the hierarchy relation used for post-relative
 * choices. Two lists of Assembled entries and a DataBind hold the targets for the department,
 * group and data-driven methods. The constructor creates both lists empty and sets DataBind to a
 * new instance. The nested enums are data contracts with fixed numbers.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Workflows.DataModel;
using PELRILOR.SysManager;
using PELRILOR.Common.Exceptions;
using System.Data.Linq;
using System.Runtime.Serialization;

namespace PELRILOR.Workflows
{
    /// <summary>
    /// 活动分配方案
    /// 内部定义分配类型是分配方式的选择
    /// </summary>
    [Serializable]
    public class AssigneScheme
    {
        /// <summary>
        /// Explicit numbers keep each member's value fixed; renumbering would change how any stored
        /// numeric value maps back to a member.
        /// </summary>
        [Serializable]
        [DataContract]
        public enum AssigneType
        {
            //运行态设置
            [EnumMemberAttribute()]
            Runtime = 0,
            //发起人
            [EnumMemberAttribute()]
            Initiator = 1,

            //前活动
            [EnumMemberAttribute()]
            Previous = 2,

            //善兼前活动
            [EnumMemberAttribute()]
            PreviousMutuality = 3,

            //设置人员
            [EnumMemberAttribute()]
            DeptPostLevel = 4,

            //岗位设置，由某公司下所有部门的某岗位应裎
            [EnumMemberAttribute()]
            GroupPost = 5,

            /// <summary>
            /// 数据驱动
            /// </summary>
            [EnumMemberAttribute()]
            DataDrive = 6,

            //不分派(转发状态)
            [EnumMemberAttribute()]
            None = 7,
        }

        //活动级别
        [Serializable]
        [DataContract]
        public enum LevelType
        {
            //自动根据岗位上上及上级设置          
            /// <summary>
            /// 上级
            /// </summary>
            [EnumMemberAttribute()]
            Superior = 0,

            //所有上级
            [EnumMemberAttribute()]
            AllSuperior = 1,

            //平级
            [EnumMemberAttribute()]
            Equal = 2,

            //下级
            [EnumMemberAttribute()]
            Junior = 3,

            //所有下级
            [EnumMemberAttribute()]
            AllJunior = 4,
        }


        /// <summary>
        /// A new scheme starts with AssignType Runtime (0) and PreviousLevel Superior (0), the zero
        /// members of each enum.
        /// </summary>
        AssigneType _AssignType;

        /// <summary>
        /// 部门司机关系层级
        /// </summary>
        LevelType _PreviousLevel;
        List<Assembled> _Assembleds; 
        List<Assembled> _groupAssembleds;
        bool _canAssigneToSelf;
        /// <summary>
        /// The lists and DataBind are created here, so a new scheme returns non-null values until a
        /// setter assigns null.
        /// </summary>
        public AssigneScheme() {
            _groupAssembleds = new List<Assembled>();
            _Assembleds = new List<Assembled>();
            DataBind = new DataBind();
        }

        public DataBind DataBind { get; set; }

        /// <summary>
        /// 分配方式
        /// </summary>
        public AssigneType AssignType
        {
            get
            {
                return _AssignType;
            }
            set { _AssignType = value; }
        }

        /// <summary>
        /// CanAssigneToSelf is only stored here and is false by default.
        /// </summary>
        public bool CanAssigneToSelf
        {
            get { return _canAssigneToSelf; }
            set { _canAssigneToSelf = value; }
        }

        /// <summary>
        /// 部门岗位设置人相对本岗位的层次
        /// </summary>
        public LevelType PreviousLevel
        {
            get
            {
                return _PreviousLevel;
            }
            set
            {
                _PreviousLevel = value;
            }
        }

      
        /// <summary>
        /// 部门岗位层级人员，根据发起人所属部门分配岗位人员
        /// </summary>
        public List<Assembled> DeptAssembleds
        {
            // The getter returns the live list, so callers that add to it change the scheme
            // directly.
            get
            {
                return _Assembleds;
            }
            set
            {
                _Assembleds = value;
            }
        }

        /// <summary>
        /// 集团公司集合
        /// 部门和集团岗位分配方案资源
        /// </summary>
        public List<Assembled> GroupAssembleds
        {
            get { return _groupAssembleds; }
            set { _groupAssembleds = value; }
        }

    }
    /// <summary>
    /// Pairs a BindingType with two optional ids. What Id1 and Id2 refer to depends on Type, which
    /// is not interpreted in this class.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataBind
    {
        [DataMember]
        public BindingType Type { get; set; }

        [DataMember]
        public Guid? Id1 { get; set; }

        [DataMember]
        public Guid? Id2 { get; set; }

    }
}
