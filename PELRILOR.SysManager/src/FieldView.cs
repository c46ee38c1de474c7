/*
 * Pairs a field id with one Rights value, which the constructor derives from an operation type and
 * a right category, and marks both members for data contract serialization. The constructor's
 * nested switch maps each category and operation to a category-specific right, falling back to a
 * view right, and ToString joins the two members.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 字段视图
    /// </summary>
    [Serializable]
    [DataContract]
    public struct FieldView
    {
        /// <summary>
        /// 字段
        /// </summary>
        [DataMember]
        public Guid Field;

        

        /// <summary>
        /// 字段视图类型
        /// </summary>
        [DataMember]
        public Rights Type;

        /// <summary>
        /// 构建新的字段视图
        /// </summary>
        /// <param name="field">字段</param>
        /// <param name="type">操作类型</param>
        public FieldView(Guid field,OperateType type,RightCategory category)
        {
            Field = field;
            // Each category picks its own view, edit and add rights; any category other than Form
            // or Archives ends at FormView whatever the operation type is.
            switch (category)
            {
                case RightCategory.Form:
                    switch (type)
                    {
                        case OperateType.View:
                            Type = Rights.FormView;
                            break;
                        case OperateType.Edit:
                            Type = Rights.FormEdit;
                            break;
                        case OperateType.Add:
                            Type = Rights.FormAdd;
                            break;
                        // An operation other than View, Edit or Add falls back to the view right
                        // of the same category, e.g. Form with an unlisted operation gives
                        // FormView and Archives gives ArchivesView.
                        default:
                            Type=Rights.FormView;
                            break;
                    }
                    break;
                case RightCategory.Archives:
                    switch (type)
                    {
                        case OperateType.View:
                            Type = Rights.ArchivesView;
                            break;
                        case OperateType.Edit:
                            Type = Rights.ArchivesEdit;
                            break;
                        case OperateType.Add:
                            Type = Rights.ArchivesAdd;
                            break;
                        default:
                            Type = Rights.ArchivesView;
                            break;
                    }
                    break;
                default:
                    Type=Rights.FormView;
                    break;
            }
            
        }



        /// <summary>
        /// 重写的toString方法
        /// </summary>
        /// <returns>字符串</returns>
        public override string ToString()
        {
            // No separator is placed between the parts: the Guid's default 36-character hyphenated
            // form is immediately followed by the enum name, such as ...ArchivesEdit.
            return Field.ToString() + Type.ToString();
        }

    }
}
