/*
 * Models a tree of named filters, where each filter has child filters and a list of rules. Each
 * rule matches either by a name or by a Guid. The constructor that built the rule sets an integer
 * flag recording which of the two it uses, and the static IsFilterByName and IsFilterById helpers
 * read that flag back. Find looks up a direct child filter by exact name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ECellDesigner
{
        public class DataFilter
        {
                bool _filterAll;        // True means not to fill, only to create some new odjects. 
                IList<DataFilter> _children;
                IList<Rule> _rules;
                string _name;

                /// <summary>
                /// Starts with empty child and rule lists, so Find and Rules can be used straight
                /// away.
                /// </summary>
                public DataFilter(string name)
                {
                        _name = name;
                        _children = new List<DataFilter>();
                        _rules = new List<Rule>();
                }

                /// <summary>
                /// Leaves the name, children and rules null. A subclass using this constructor must
                /// assign Children before calling Find, or LINQ's Single throws on the null source.
                /// </summary>
                protected DataFilter()
                {
                }

                public IList<DataFilter> Children
                {
                        get { return _children; }
                        set { _children = value; }
                }

                public IList<Rule> Rules
                {
                        get { return _rules; }
                        set { _rules = value; }
                }
                public string Name
                {
                        get { return _name; }
                }
                public bool FilterAll
                {
                        get { return _filterAll; }
                        set { _filterAll = value; }
                }


                /// <summary>
                /// Searches only direct children, not deeper levels. Single throws
                /// InvalidOperationException when no child has the name or when two or more
                /// children share it, so the null starting value is never returned.
                /// </summary>
                public DataFilter Find(string name)
                {
                        DataFilter result = null;
                        result = Children.Single(p => p.Name == name);

                        return result;
                }
        }

        public class Rule
        {
                string _name;
                Guid _id;
                /// <summary>
                /// 0 means the rule matches by name and 1 means it matches by Guid. The protected
                /// constructor leaves the flag at 0, so such a rule reads as by-name with a null
                /// name.
                /// </summary>
                int _nameOrId;

                public Rule(Guid id)
                {
                        _id = id;
                        _nameOrId = 1;
                }

                public Rule(string name)
                {
                        _name = name;
                        _nameOrId = 0;
                }

                protected Rule()
                {
                }

                public int FilerByWhat
                {
                        get { return _nameOrId; }
                }

                public string Name
                {
                        get { return _name; }
                }

                public Guid Id
                {
                        get { return _id; }
                }
                /// <summary>
                /// Reads only the flag, so a null rule throws NullReferenceException.
                /// </summary>
                public static bool IsFilterByName(Rule rule)
                {
                        return rule.FilerByWhat == 0;
                }

                public static bool IsFilterById(Rule rule)
                {
                        return rule.FilerByWhat == 1;
                }

        }
}
