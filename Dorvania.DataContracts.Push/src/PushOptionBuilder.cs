/*
 * Builds PushOption descriptions fluently, nesting child option builders as named properties. Each
 * configuring call leaves its receiver untouched and returns a new builder with copied state,
 * except the Parent holder, which every copy in one chain shares; AddProperty mutates that holder
 * so a child learns its parent. Information and Warning do not build validation at once but stack
 * functions that Build invokes, so field names get the parent's prefix as it stands at Build time.
 * Build then turns the tree into PushOption objects recursively.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorvania.DataContracts.Push
{
    public class PushOptionBuilder
    {
        /// <summary>
        /// Holder shared by reference among all copies derived from one constructor call, since
        /// every copy passes the same instance on. Setting its Value through AddParent is therefore
        /// seen by earlier and later copies alike.
        /// </summary>
        internal readonly Parent _parent = new Parent();
        protected internal readonly OptionType _type;
        protected internal readonly string _displayName;
        protected internal readonly string _description;
        /// <summary>
        /// Starts true for the public constructors; only IsNotRequired produces a copy with false.
        /// </summary>
        protected internal readonly bool _isRequired = true;
        /// <summary>
        /// Null until the first Information or Warning call; each later call wraps the previous
        /// function, so the chain grows one link per call.
        /// </summary>
        protected internal readonly Func<PushValidationInfo?>? _pushValidationInfo;
        protected internal readonly List<PushOptionChoice>? _options;
        protected internal readonly Dictionary<string, PushOptionBuilder>? _properties;
        protected internal readonly string? _relLink;
        protected internal readonly string? _fieldName;

        public PushOptionBuilder IsNotRequired()
        {
            return new PushOptionBuilder(
                _parent,
                _type,
                _displayName,
                _description,
                _pushValidationInfo,
                isRequired: false,
                _options,
                _properties,
                _relLink,
                _fieldName);
        }

        /// <summary>
        /// Keys the child by its own field name; a null child, or one built without a field name,
        /// is ignored and this builder is returned.
        /// </summary>
        public PushOptionBuilder AddProperty(PushOptionBuilder propertyBuilder)
        {
            if (propertyBuilder == null ||
                string.IsNullOrWhiteSpace(propertyBuilder._fieldName))
            {
                return this;
            }
            return AddProperty(propertyBuilder._fieldName, propertyBuilder);
        }

        public PushOptionBuilder AddProperty(string fieldName, PushOptionBuilder propertyBuilder)
        {
            if (string.IsNullOrWhiteSpace(fieldName) || propertyBuilder == null)
            {
                return this;
            }

            // Copies the existing map so builders returned earlier keep their own set of
            // properties.
            Dictionary<string, PushOptionBuilder>? properties =
                _properties?.ToDictionary(k => k.Key, v => v.Value) ?? new Dictionary<string, PushOptionBuilder>();

            // Dictionary.Add throws ArgumentException when fieldName is already a key, so one
            // chain cannot hold the same property twice. The child is stored as is, after its
            // shared Parent holder is pointed at this builder.
            properties.Add(fieldName, propertyBuilder.AddParent(this));

            return new PushOptionBuilder(
                _parent,
                _type,
                _displayName,
                _description,
                _pushValidationInfo,
                _isRequired,
                _options,
                properties,
                _relLink,
                _fieldName);
        }

        /// <summary>
        /// Mutates the child rather than copying it, so the parent becomes visible to every builder
        /// sharing the child's Parent holder, including validation functions captured before the
        /// child was added.
        /// </summary>
        private PushOptionBuilder AddParent(PushOptionBuilder parent)
        {
            _parent.Value = parent;

            return this;
        }

        public PushOptionBuilder Information(string details)
        {
            return Information(details, (Uri?)null);
        }

        public PushOptionBuilder Information(string details, Uri? documentation)
        {
            if (string.IsNullOrWhiteSpace(details))
            {
                return this;
            }

            // Deferred until Build: when invoked, it creates the new entry and passes the earlier
            // chain's result, or null if there is none, to Merge, with this entry's info as the
            // receiver.
            Func<PushValidationInfo?>? pushValidationInfo = () =>
            {
                List<PushFieldValidation>? information = new List<PushFieldValidation>();
                information.Add(new PushFieldValidation(null, details, documentation));

                return new PushValidationInfo(null, information).Merge(_pushValidationInfo?.Invoke());
            };

            return new PushOptionBuilder(_parent, _type, _displayName, _description, pushValidationInfo, _isRequired, _options, _properties, _relLink, _fieldName);
        }

        /// <summary>
        /// Like the overload above, but the entry is tagged with the field name, prefixed by the
        /// parent's field name when Build runs.
        /// </summary>
        public PushOptionBuilder Information(string fieldName, string details, Uri? documentation)
        {
            if (string.IsNullOrWhiteSpace(fieldName) || string.IsNullOrWhiteSpace(details))
            {
                return this;
            }

            Func<PushValidationInfo?>? pushValidationInfo = () =>
            {
                List<PushFieldValidation>? information = new List<PushFieldValidation>();
                information.Add(new PushFieldValidation(GetFullFieldName(fieldName), details, documentation));

                return new PushValidationInfo(null, information).Merge(_pushValidationInfo?.Invoke());
            };

            return new PushOptionBuilder(_parent, _type, _displayName, _description, pushValidationInfo, _isRequired, _options, _properties, _relLink, _fieldName);
        }

        public PushOptionBuilder Information(string fieldName, string details)
        {
            return Information(fieldName, details, null);
        }

        public PushOptionBuilder Warning(string details)
        {
            return Warning(details, (Uri?)null);
        }

        public PushOptionBuilder Warning(string details, Uri? documentation)
        {
            if (string.IsNullOrWhiteSpace(details))
            {
                return this;
            }

            // Mirrors Information, but passes the entry as PushValidationInfo's first constructor
            // argument rather than its second.
            Func<PushValidationInfo?>? pushValidationInfo = () =>
            {
                List<PushFieldValidation>? warnings = new List<PushFieldValidation>();
                warnings.Add(new PushFieldValidation(null, details, documentation));

                return new PushValidationInfo(warnings, null).Merge(_pushValidationInfo?.Invoke());
            };

            return new PushOptionBuilder(_parent, _type, _displayName, _description, pushValidationInfo, _isRequired, _options, _properties, _relLink, _fieldName);
        }

        public PushOptionBuilder Warning(string fieldName, string details, Uri? documentation)
        {
            if (string.IsNullOrWhiteSpace(fieldName) || string.IsNullOrWhiteSpace(details))
            {
                return this;
            }

            Func<PushValidationInfo?>? pushValidationInfo = () =>
            {
                List<PushFieldValidation>? warnings = new List<PushFieldValidation>();
                warnings.Add(new PushFieldValidation(GetFullFieldName(fieldName), details, documentation));

                return new PushValidationInfo(warnings, null).Merge(_pushValidationInfo?.Invoke());
            };

            return new PushOptionBuilder(_parent, _type, _displayName, _description, pushValidationInfo, _isRequired, _options, _properties, _relLink, _fieldName);
        }

        public PushOptionBuilder Warning(string fieldName, string details)
        {
            return Warning(fieldName, details, null);
        }

        /// <summary>
        /// Prefixes only with the immediate parent's field name, not a full path. Example: a child
        /// whose parent builder has field name "address" turns "postcode" into "address.postcode";
        /// with no parent, or a parent without a field name, "postcode" stays as is.
        /// </summary>
        private string GetFullFieldName(string fieldName)
        {
            return string.IsNullOrWhiteSpace(_parent.Value?._fieldName) ? fieldName : $"{_parent.Value?._fieldName}.{fieldName}";
        }

        /// <summary>
        /// Appends to any choices already held, in call order; null adds nothing and returns this
        /// builder. The result is materialized with ToList, so a lazy sequence is enumerated here.
        /// </summary>
        public PushOptionBuilder Options(IEnumerable<PushOptionChoice>? choices)
        {
            if (choices == null)
            {
                return this;
            }

            return new PushOptionBuilder(_parent,
                _type,
                _displayName,
                _description,
                _pushValidationInfo,
                _isRequired,
                (_options ?? new List<PushOptionChoice>()).Concat(choices).ToList(),
                _properties,
                _relLink,
                _fieldName);
        }

        /// <summary>
        /// Switches to the subtype whose ReferenceUri sets the Rel link; all other state carries
        /// across unchanged.
        /// </summary>
        public PushOptionBuilderWithOptions Options()
        {
            return new PushOptionBuilderWithOptions(_parent, _type, _displayName, _description, _pushValidationInfo, _isRequired, _options, _properties, _relLink, _fieldName);
        }

        public PushOptionBuilder(OptionType type, string displayName, string description)
        {
            _type = type;
            _displayName = displayName;
            _description = description;
        }

        public PushOptionBuilder(PushOptionsInfo pushOptionsInfo)
            : this(pushOptionsInfo.OptionType, pushOptionsInfo.DisplayName, pushOptionsInfo.Description)
        {
        }

        public PushOptionBuilder(string fieldName, PushOptionsInfo pushOptionsInfo)
            : this(fieldName, pushOptionsInfo.OptionType, pushOptionsInfo.DisplayName, pushOptionsInfo.Description)
        {
        }

        public PushOptionBuilder(string fieldName, OptionType type, string displayName, string description)
            : this(type, displayName, description)
        {
            _fieldName = fieldName;
        }

        /// <summary>
        /// Invokes the validation chain now, so every deferred entry sees the current parent, and
        /// builds each child property recursively. The choice list is assigned by reference, not
        /// copied.
        /// </summary>
        public PushOption Build()
        {
            return new PushOption
            {
                Type = _type,
                DisplayName = _displayName,
                Description = _description,
                Required = _isRequired,
                Validation = _pushValidationInfo?.Invoke(),
                Options = _options,
                Properties = _properties?.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.Build()),
                Rel = _relLink
            };
        }

        internal PushOptionBuilder(
            Parent parent,
            OptionType type,
            string displayName,
            string description,
            Func<PushValidationInfo?>? pushValidationInfo,
            bool isRequired,
            List<PushOptionChoice>? options,
            Dictionary<string, PushOptionBuilder>? properties,
            string? relLink,
            string? fieldName)
        {
            _parent = parent;
            _type = type;
            _displayName = displayName;
            _description = description;
            _pushValidationInfo = pushValidationInfo;
            _isRequired = isRequired;
            _options = options;
            _properties = properties;
            _relLink = relLink;
            _fieldName = fieldName;
        }

        /// <summary>
        /// Mutable box that lets copies share one parent slot while the builder's own fields stay
        /// readonly.
        /// </summary>
        internal class Parent
        {
            public PushOptionBuilder? Value { get; set; }
        }

        /// <summary>
        /// Returned by Options(); ReferenceUri leaves this subtype and returns a plain
        /// PushOptionBuilder, or this instance when the uri is blank.
        /// </summary>
        public class PushOptionBuilderWithOptions : PushOptionBuilder
        {
            public PushOptionBuilder ReferenceUri(string uri)
            {
                if (string.IsNullOrWhiteSpace(uri))
                {
                    return this;
                }

                return new PushOptionBuilder(_parent, _type, _displayName, _description, _pushValidationInfo, _isRequired, _options, _properties, uri, _fieldName);
            }

            internal PushOptionBuilderWithOptions(
                Parent parent,
                OptionType type,
                string displayName,
                string description,
                Func<PushValidationInfo?>? pushValidationInfo,
                bool isRequired,
                List<PushOptionChoice>? options,
                Dictionary<string, PushOptionBuilder>? properties,
                string? relLink,
                string? fieldName)
                : base(parent, type, displayName, description, pushValidationInfo, isRequired, options, properties, relLink, fieldName)
            {
            }
        }
    }
}
