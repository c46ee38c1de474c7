/*
 * Describes a catalogue of callable functions in three levels: a Functions group holds
 * FunctionDetail entries, and each entry holds ParamDetail descriptions of its parameters. An
 * entry points back to its group through Category, but its constructor only stores that reference,
 * so callers must also add the entry to the group's Funcs list or the group won't list it. A
 * shared group is created on first access to S_Singleton with a fixed category name.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ECellDesigner
{
    public class Functions
    {
        private string _category;
        private IList<FunctionDetail> _funcs;

        /// <summary>
        /// Starts with an empty list, so Funcs is non-null until a caller assigns something else
        /// through the setter.
        /// </summary>
        public Functions(string category)
        {
            _funcs = new List<FunctionDetail>();
            _category = category;
        }

        public IList<FunctionDetail> Funcs
        {
            get { return _funcs; }
            set { _funcs = value; }
        }

        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }

        /// <summary>
        /// Stays null until S_Singleton is first read; after that the getter returns this same
        /// instance on every call.
        /// </summary>
        private static Functions s_instance;

        public static Functions S_Singleton
        {
            get
            {
                if (s_instance == null)
                    s_instance = new Functions("取数函数");
                return s_instance;
            }
        }
    }

    public class FunctionDetail
    {
        private string _functionName;
        private Functions _category;
        private string _hyperlink;
        private string _remark;
        private IList<ParamDetail> _params;

        /// <summary>
        /// Keeps funcset and name exactly as given, with no null checks, and leaves Remark and
        /// Hyperlink null until set.
        /// </summary>
        public FunctionDetail(string name, Functions funcset)
        {
            _params = new List<ParamDetail>();
            _category = funcset;
            _functionName = name;
        }

        /// <summary>
        /// Backed by a List, so parameters read back in the order they were added.
        /// </summary>
        public IList<ParamDetail> Params
        {
            get { return _params; }
            set { _params = value; }
        }

        public string FunctionName
        {
            get { return _functionName; }
            set { _functionName = value; }
        }

        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        public string Hyperlink
        {
            get { return _hyperlink; }
            set { _hyperlink = value; }
        }

        public Functions Category
        {
            get { return _category; }
            set { _category = value; }
        }
    }

    public class ParamDetail
    {
        private bool _paramMust;
        private string _paramRemark;
        private string _paramName;
        private string _paramType;

        /// <summary>
        /// Stores all four arguments unchanged, with bMust becoming Must.
        /// </summary>
        public ParamDetail(string name, string type, string remark, bool bMust)
        {
            _paramMust = bMust;
            _paramRemark = remark;
            _paramName = name;
            _paramType = type;
        }

        public string Type
        {
            get { return _paramType; }
            set { _paramType = value; }
        }

        public string Name
        {
            get { return _paramName; }
            set { _paramName = value; }
        }

        public string Remark
        {
            get { return _paramRemark; }
            set { _paramRemark = value; }
        }

        public bool Must
        {
            get { return _paramMust; }
            set { _paramMust = value; }
        }
    }
}
