/*
 * Extends the option builder with the CLR type an option describes, so properties and enum choices
 * can be derived from that type by reflection. Every inherited configuring call is re-declared
 * with new, and its result is rewrapped through the internal copy constructor, which keeps the
 * type and the derived return type for chaining. AddProperty looks up a field's info for the
 * current type, creates a child builder for the field's actual type, lets a caller delegate
 * configure it, and attaches it through the base AddProperty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorvania.DataContracts.Push
{
    public class PushOptionBuilderRuntimeType : PushOptionBuilder
    {
        /// <summary>
        /// Type whose members and enum values this builder's properties and choices are resolved
        /// against.
        /// </summary>
        private readonly Type _currentType;

        public delegate PushOptionBuilderRuntimeType OptionsBuilder(PushOptionBuilderRuntimeType builder);

        public delegate PushOptionBuilderRuntimeType OptionsBuilderWithInfo(
            PushOptionBuilderRuntimeType builder,
            PushOptionsInfo pushOptionsInfo);

        /// <summary>
        /// Pass-through delegates for properties that need no configuration beyond what AddProperty
        /// already applies, such as enum choices.
        /// </summary>
        public static OptionsBuilder IdBuilder =
            (builder) => builder;

        public static OptionsBuilderWithInfo IdBuilderWithInfo =
           (builder, info) => builder;

        /// <summary>
        /// Instance copies of the static delegates, taken when the builder is constructed.
        /// </summary>
        public OptionsBuilder Identity = IdBuilder;
        public OptionsBuilderWithInfo IdentityWithInfo = IdBuilderWithInfo;

        public PushOptionBuilderRuntimeType(Type type)
            : base(PushOptionsInfo.Get(type))
        {
            _currentType = type;
        }

        public PushOptionBuilderRuntimeType(Type type, string fieldName, PushOptionsInfo info)
            : base(fieldName, info)
        {
            _currentType = type;
        }

        /// <summary>
        /// Copies every field of another builder, sharing its Parent holder, validation chain,
        /// choice list and property map, so wrapping a base result loses nothing but its static
        /// type.
        /// </summary>
        internal PushOptionBuilderRuntimeType(Type type, PushOptionBuilder builder)
            : base(builder._parent, builder._type, builder._displayName, builder._description, builder._pushValidationInfo, builder._isRequired, builder._options, builder._properties, builder._relLink, builder._fieldName)
        {
            _currentType = type;
        }

        /// <summary>
        /// The delegate configures the child before it is attached, so any validation the child
        /// adds runs lazily and only gets the parent prefix at Build time.
        /// </summary>
        public PushOptionBuilderRuntimeType AddProperty(string fieldName, OptionsBuilder builder)
        {
            PushOptionsInfo pushOptionsInfo = PushOptionsInfo.Get(_currentType, fieldName);
            return new PushOptionBuilderRuntimeType(_currentType, AddProperty(fieldName, builder(new PushOptionBuilderRuntimeType(pushOptionsInfo.ActualType, fieldName, pushOptionsInfo))));
        }

        public PushOptionBuilderRuntimeType AddProperty(string fieldName, OptionsBuilderWithInfo builder)
        {
            PushOptionsInfo pushOptionsInfo = PushOptionsInfo.Get(_currentType, fieldName);
            return new PushOptionBuilderRuntimeType(_currentType, AddProperty(fieldName, builder(new PushOptionBuilderRuntimeType(pushOptionsInfo.ActualType, fieldName, pushOptionsInfo), pushOptionsInfo)));
        }

        /// <summary>
        /// Adds the enum's choices to the child before the delegate runs, so the delegate can
        /// append further choices. Throws ArgumentException when the field's actual type isn't an
        /// enum.
        /// </summary>
        public PushOptionBuilderRuntimeType AddProperty(string fieldName, OptionsBuilder builder, params object[] validEnumValues)
        {
            PushOptionsInfo pushOptionsInfo = PushOptionsInfo.Get(_currentType, fieldName);
            return new PushOptionBuilderRuntimeType(_currentType, AddProperty(fieldName, builder(AddEnumChoices(new PushOptionBuilderRuntimeType(pushOptionsInfo.ActualType, fieldName, pushOptionsInfo), validEnumValues))));
        }

        public PushOptionBuilderRuntimeType AddProperty(string fieldName, OptionsBuilderWithInfo builder, params object[] validEnumValues)
        {
            PushOptionsInfo pushOptionsInfo = PushOptionsInfo.Get(_currentType, fieldName);
            return new PushOptionBuilderRuntimeType(_currentType, AddProperty(fieldName, builder(AddEnumChoices(new PushOptionBuilderRuntimeType(pushOptionsInfo.ActualType, fieldName, pushOptionsInfo), validEnumValues), pushOptionsInfo)));
        }

        /// <summary>
        /// A builder created for a field tags its entry with its own field name. Example: a child
        /// for "currency" added under a parent whose field name is "invoice" records
        /// "invoice.currency", while the root builder, having no field name, records an untagged
        /// entry.
        /// </summary>
        public new PushOptionBuilderRuntimeType Information(string details)
        {
            if (string.IsNullOrWhiteSpace(_fieldName))
            {
                return new PushOptionBuilderRuntimeType(_currentType, base.Information(details));
            }

            return new PushOptionBuilderRuntimeType(_currentType, base.Information(_fieldName, details));
        }

        public new PushOptionBuilderRuntimeType Information(string details, Uri uri)
        {
            if (string.IsNullOrWhiteSpace(_fieldName))
            {
                return new PushOptionBuilderRuntimeType(_currentType, base.Information(details, uri));
            }

            return new PushOptionBuilderRuntimeType(_currentType, base.Information(_fieldName, details, uri));
        }

        /// <summary>
        /// Explicitly named fields pass straight to the base, which still prefixes them with the
        /// parent's field name.
        /// </summary>
        public new PushOptionBuilderRuntimeType Information(string fieldName, string details)
        {
            return new PushOptionBuilderRuntimeType(_currentType, base.Information(fieldName, details));
        }

        public new PushOptionBuilderRuntimeType Information(string fieldName, string details, Uri uri)
        {
            return new PushOptionBuilderRuntimeType(_currentType, base.Information(fieldName, details, uri));
        }

        public new PushOptionBuilderRuntimeType Warning(string details)
        {
            if (string.IsNullOrWhiteSpace(_fieldName))
            {
                return new PushOptionBuilderRuntimeType(_currentType, base.Warning(details));
            }

            return new PushOptionBuilderRuntimeType(_currentType, base.Warning(_fieldName, details));
        }

        public new PushOptionBuilderRuntimeType Warning(string details, Uri uri)
        {
            if (string.IsNullOrWhiteSpace(_fieldName))
            {
                return new PushOptionBuilderRuntimeType(_currentType, base.Warning(details, uri));
            }

            return new PushOptionBuilderRuntimeType(_currentType, base.Warning(_fieldName, details, uri));
        }

        public new PushOptionBuilderRuntimeType Warning(string fieldName, string details)
        {
            return new PushOptionBuilderRuntimeType(_currentType, base.Warning(fieldName, details));
        }

        public new PushOptionBuilderRuntimeType Warning(string fieldName, string details, Uri uri)
        {
            return new PushOptionBuilderRuntimeType(_currentType, base.Warning(fieldName, details, uri));
        }

        /// <summary>
        /// A null choices still yields a fresh copy, because the base returns this builder and it
        /// is rewrapped.
        /// </summary>
        public new PushOptionBuilderRuntimeType Options(IEnumerable<PushOptionChoice>? choices)
        {
            return new PushOptionBuilderRuntimeType(_currentType, base.Options(choices));
        }

        public new PushOptionBuilderRuntimeTypeOptions Options()
        {
            return new PushOptionBuilderRuntimeTypeOptions(_currentType, base.Options());
        }

        public new PushOptionBuilderRuntimeType IsNotRequired()
        {
            return new PushOptionBuilderRuntimeType(_currentType, base.IsNotRequired());
        }

        /// <summary>
        /// Filters and appends choices for the builder's enum type, failing fast with the field
        /// name in the message when the type is not an enum.
        /// </summary>
        private static PushOptionBuilderRuntimeType AddEnumChoices(PushOptionBuilderRuntimeType runtimeBuilder, object[]? validEnumValues = null)
        {
            if (!runtimeBuilder._currentType.IsEnum)
            {
                throw new ArgumentException($"Provided field ({runtimeBuilder._fieldName}) is not an enum type, cannot build choices.");
            }

            HashSet<string>? valid = null;

            // Reference comparison: only the EnumProperty.All instance in first position lifts the
            // filter, and any values after it are then ignored. A null array also allows all
            // members.
            if (validEnumValues != null && validEnumValues[0] != EnumProperty.All)
            {
                valid = new HashSet<string>();
                foreach (object? item in validEnumValues)
                {
                    string value = item.ToString();
                    Type valueType = item.GetType();

                    // Values must be of exactly the field's enum type. Names are what get
                    // compared, so a same-named value from another enum is rejected here rather
                    // than matched.
                    if (valueType != runtimeBuilder._currentType)
                    {
                        throw new ArgumentException($"Provided valid enum value ({valueType.Name}.{value}) is not the correct enum type ({runtimeBuilder._currentType.Name}).");
                    }

                    valid.Add(value);
                }
            }

            return runtimeBuilder
                        .Options(GetChoices());

            // Lazy iterator over members in Enum.GetValues order. It runs when the base Options
            // call materializes it with ToList, so filtering and reflection happen during
            // AddProperty.
            IEnumerable<PushOptionChoice> GetChoices()
            {
                foreach (string item in Enum.GetValues(runtimeBuilder._currentType).Cast<Enum>().Select(v => v.ToString()))
                {
                    if (valid != null && !valid.Contains(item))
                    {
                        continue;
                    }

                    (string? _, string? description) = AttributeHelper.GetFieldNameAndDescription(runtimeBuilder._currentType.GetField(item));

                    // The DescriptionAttribute on the enum member supplies the display text,
                    // falling back to the member name. Example: a member Gbp carrying Description
                    // "Pound sterling" yields DisplayName "Pound sterling" and Value "Gbp".
                    yield return new PushOptionChoice
                    {
                        Type = OptionType.String,
                        DisplayName = description ?? item,
                        Value = item
                    };
                }
            }
        }

        /// <summary>
        /// Keeps the type through Options() so ReferenceUri can return to the runtime builder
        /// rather than the plain base builder.
        /// </summary>
        public class PushOptionBuilderRuntimeTypeOptions : PushOptionBuilderWithOptions
        {
            private readonly Type _currentType;

            public new PushOptionBuilderRuntimeType ReferenceUri(string uri)
            {
                return new PushOptionBuilderRuntimeType(_currentType, base.ReferenceUri(uri));
            }

            internal PushOptionBuilderRuntimeTypeOptions(Type type, PushOptionBuilder builder) : base(builder._parent, builder._type, builder._displayName, builder._description, builder._pushValidationInfo, builder._isRequired, builder._options, builder._properties, builder._relLink, builder._fieldName)
            {
                _currentType = type;
            }
        }
    }
}
