/*
 * Holds one finding of an analyzer: a Description, the full name of the registry key involved in
 * Key, and the entry or subkey name in Value. It also carries the Active and IsFixed flags that
 * the fix methods read and set. The properties store and return their fields unchanged.
 */
using System;

namespace LanmeVo.Analyzers
{
    public class AnalyserOutcome
    {
        private string description;
        private Boolean active;
        private bool is_fixed;
        private bool ignored;
        private String key;
        private String value;

        public String Description
        {
            set { this.description = value; }
            get { return description; }
        }

        public Boolean Active
        {
            set { this.active = value; }
            get { return active; }
        }

        public Boolean IsFixed
        {
            set { this.is_fixed = value; }
            get { return is_fixed; }
        }

        public void ignore()
        {
            this.ignored = true; 
        }

        public String Key
        {
            set { this.key = value; }
            get { return key; }
        }

        public String Value
        {
            set { this.value = value; }
            get { return value; }
        }

    }
}
