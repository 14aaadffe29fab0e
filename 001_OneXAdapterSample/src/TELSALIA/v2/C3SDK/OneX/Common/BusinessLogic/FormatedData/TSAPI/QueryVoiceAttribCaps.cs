#pragma warning disable 1591

namespace TELSALIA.v2.C3SDK.OneX.Common.BusinessLogic.FormatedData.TSAPI
{
    /// <remarks/>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class QueryVoiceAttribCaps {
        
        /// <summary>
        /// Every field starts false through the implicit parameterless constructor, and
        /// XmlSerializer needs that constructor to create instances while reading. Adding a
        /// constructor that takes parameters, without also keeping a parameterless one, would stop
        /// deserialization. A new instance serializes as an element with no children, because every
        /// Specified partner is false.
        /// </summary>
        private bool messageToQueryField;
        
        /// <summary>
        /// This partner alone decides whether messageToQuery is emitted. For example, setting
        /// messageToQuery to true while this stays false writes nothing. Setting this to true while
        /// messageToQuery stays false writes the element with the text false.
        /// </summary>
        private bool messageToQueryFieldSpecified;
        
        /// <summary>
        /// Value and partner are two plain bool fields rather than one nullable bool. Code that
        /// reads this type should test resourceSpecified before trusting resource, because false is
        /// also what an absent element leaves behind.
        /// </summary>
        private bool resourceField;
        
        /// <summary>
        /// Clearing this partner after a read drops resource from any later serialization, even
        /// though resourceField keeps its value. One instance can therefore be re-sent with fewer
        /// elements by toggling partners only.
        /// </summary>
        private bool resourceFieldSpecified;
        
        /// <summary>
        /// The attribToQuery fields run from here through the Preflush pair, 22 flags in all, each
        /// value field directly followed by its Specified partner.
        /// </summary>
        private bool attribToQueryEncodingAlgorithmField;
        
        private bool attribToQueryEncodingAlgorithmFieldSpecified;
        
        /// <summary>
        /// SerializableAttribute on the class marks it for runtime serializers that record private
        /// fields by name. Renaming a private field such as this one therefore changes what those
        /// serializers store, even though the XML produced by XmlSerializer is unchanged.
        /// </summary>
        private bool attribToQuerySamplingRateField;
        
        private bool attribToQuerySamplingRateFieldSpecified;
        
        private bool attribToQueryDurationField;
        
        private bool attribToQueryDurationFieldSpecified;
        
        private bool attribToQueryFilenameField;
        
        private bool attribToQueryFilenameFieldSpecified;
        
        private bool attribToQueryCurrentPositionField;
        
        private bool attribToQueryCurrentPositionFieldSpecified;
        
        private bool attribToQueryCurrentSpeedField;
        
        private bool attribToQueryCurrentSpeedFieldSpecified;
        
        /// <summary>
        /// attribToQueryCurrentVolume and the next pair, attribToQueryCurrentLevel, have
        /// differently named counterparts in the attribInAck group: CurrentVolumeAbs and
        /// CurrentGain. Any matching of the two groups by identical suffix would miss them.
        /// </summary>
        private bool attribToQueryCurrentVolumeField;
        
        private bool attribToQueryCurrentVolumeFieldSpecified;
        
        private bool attribToQueryCurrentLevelField;
        
        private bool attribToQueryCurrentLevelFieldSpecified;
        
        private bool attribToQueryCurrentStateField;
        
        private bool attribToQueryCurrentStateFieldSpecified;
        
        private bool attribToQueryGrammarsField;
        
        private bool attribToQueryGrammarsFieldSpecified;
        
        private bool attribToQueryLanguageField;
        
        private bool attribToQueryLanguageFieldSpecified;
        
        private bool attribToQueryModeField;
        
        private bool attribToQueryModeFieldSpecified;
        
        private bool attribToQueryRetainAudioField;
        
        private bool attribToQueryRetainAudioFieldSpecified;
        
        private bool attribToQuerySilenceTimeoutField;
        
        private bool attribToQuerySilenceTimeoutFieldSpecified;
        
        private bool attribToQueryMaxTimeoutField;
        
        private bool attribToQueryMaxTimeoutFieldSpecified;
        
        private bool attribToQueryBabbleTimeoutField;
        
        private bool attribToQueryBabbleTimeoutFieldSpecified;
        
        private bool attribToQueryEndSilenceField;
        
        private bool attribToQueryEndSilenceFieldSpecified;
        
        private bool attribToQueryRejectionThresholdField;
        
        private bool attribToQueryRejectionThresholdFieldSpecified;
        
        private bool attribToQueryAutoInterruptableField;
        
        private bool attribToQueryAutoInterruptableFieldSpecified;
        
        /// <summary>
        /// attribToQueryInnerXMLField is a bool like every other field here. It holds no XML text,
        /// and serialization writes only true or false for it.
        /// </summary>
        private bool attribToQueryInnerXMLField;
        
        private bool attribToQueryInnerXMLFieldSpecified;
        
        private bool attribToQueryInterdigitTimeoutField;
        
        private bool attribToQueryInterdigitTimeoutFieldSpecified;
        
        private bool attribToQueryPreflushField;
        
        /// <summary>
        /// The Preflush pair closes the attribToQuery run. The connection and privateData pairs
        /// that follow have no prefix, so selecting that group by prefix excludes them.
        /// </summary>
        private bool attribToQueryPreflushFieldSpecified;
        
        /// <summary>
        /// connectionField is a bool, so only a true or false flag for connection travels in this
        /// type, never a connection value.
        /// </summary>
        private bool connectionField;
        
        private bool connectionFieldSpecified;
        
        /// <summary>
        /// privateDataField and privateDataInAckField further down are independent fields. Setting
        /// one, or its partner, has no effect on the other.
        /// </summary>
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        /// <summary>
        /// The attribInAck fields begin here, 25 flags in all. Where attribToQuery has a single
        /// EncodingAlgorithm flag, this group splits it into four separate flags: ADPCM6K, ADPCM8K,
        /// MuLawPCM6K and ALawPCM6K.
        /// </summary>
        private bool attribInAckEncodingAlgorithmADPCM6KField;
        
        private bool attribInAckEncodingAlgorithmADPCM6KFieldSpecified;
        
        private bool attribInAckEncodingAlgorithmADPCM8KField;
        
        private bool attribInAckEncodingAlgorithmADPCM8KFieldSpecified;
        
        private bool attribInAckEncodingAlgorithmMuLawPCM6KField;
        
        private bool attribInAckEncodingAlgorithmMuLawPCM6KFieldSpecified;
        
        /// <summary>
        /// Nothing links the four encoding flags. All, none or any mix may be true, and each is
        /// emitted or omitted according to its own partner only.
        /// </summary>
        private bool attribInAckEncodingAlgorithmALawPCM6KField;
        
        private bool attribInAckEncodingAlgorithmALawPCM6KFieldSpecified;
        
        private bool attribInAckSamplingRateField;
        
        private bool attribInAckSamplingRateFieldSpecified;
        
        private bool attribInAckDurationField;
        
        private bool attribInAckDurationFieldSpecified;
        
        private bool attribInAckFilenameField;
        
        private bool attribInAckFilenameFieldSpecified;
        
        private bool attribInAckCurrentPositionField;
        
        private bool attribInAckCurrentPositionFieldSpecified;
        
        private bool attribInAckCurrentSpeedField;
        
        private bool attribInAckCurrentSpeedFieldSpecified;
        
        private bool attribInAckCurrentVolumeAbsField;
        
        private bool attribInAckCurrentVolumeAbsFieldSpecified;
        
        private bool attribInAckCurrentGainField;
        
        private bool attribInAckCurrentGainFieldSpecified;
        
        /// <summary>
        /// The class does not override Equals or GetHashCode, so two instances holding identical
        /// flags compare unequal unless they are the same object. Comparing two instances means
        /// checking each value field and each partner field.
        /// </summary>
        private bool attribInAckCurrentStateField;
        
        private bool attribInAckCurrentStateFieldSpecified;
        
        private bool attribInAckGrammarsField;
        
        private bool attribInAckGrammarsFieldSpecified;
        
        private bool attribInAckLanguageField;
        
        private bool attribInAckLanguageFieldSpecified;
        
        private bool attribInAckModeField;
        
        private bool attribInAckModeFieldSpecified;
        
        private bool attribInAckRetainAudioField;
        
        private bool attribInAckRetainAudioFieldSpecified;
        
        private bool attribInAckSilenceTimeoutField;
        
        private bool attribInAckSilenceTimeoutFieldSpecified;
        
        private bool attribInAckMaxTimeoutField;
        
        private bool attribInAckMaxTimeoutFieldSpecified;
        
        private bool attribInAckBabbleTimeoutField;
        
        private bool attribInAckBabbleTimeoutFieldSpecified;
        
        private bool attribInAckEndSilenceField;
        
        private bool attribInAckEndSilenceFieldSpecified;
        
        private bool attribInAckRejectionThresholdField;
        
        private bool attribInAckRejectionThresholdFieldSpecified;
        
        private bool attribInAckAutoInterruptableField;
        
        private bool attribInAckAutoInterruptableFieldSpecified;
        
        /// <summary>
        /// Like its attribToQuery counterpart, this InnerXML field is only a bool flag.
        /// </summary>
        private bool attribInAckInnerXMLField;
        
        private bool attribInAckInnerXMLFieldSpecified;
        
        private bool attribInAckInterdigitTimeoutField;
        
        private bool attribInAckInterdigitTimeoutFieldSpecified;
        
        private bool attribInAckPreflushField;
        
        private bool attribInAckPreflushFieldSpecified;
        
        /// <summary>
        /// privateDataInAck is the last of the 52 value and partner pairs.
        /// </summary>
        private bool privateDataInAckField;
        
        /// <summary>
        /// A new flag needs a value field, a partner field and both properties. Without a partner
        /// property the value is written on every serialization, even when it is false. A partner
        /// property without XmlIgnore appears as its own element whose name ends in Specified.
        /// </summary>
        private bool privateDataInAckFieldSpecified;
        
        /// <remarks/>
        public bool messageToQuery {
            // No XmlElement attribute overrides the name, so the property name becomes the
            // element's local name. Renaming this property changes the name written to XML, and a
            // reader expecting messageToQuery would then see it as an unknown element.
            get {
                return this.messageToQueryField;
            }
            set {
                // The setter leaves messageToQuerySpecified untouched. Callers building an
                // instance must set both properties, in either order, before serializing.
                this.messageToQueryField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageToQuerySpecified {
            // XmlIgnore keeps this partner from being written as an element. XmlSerializer still
            // finds it through the naming rule of value property name plus Specified, so the
            // suffix must match the value property's name exactly.
            get {
                return this.messageToQueryFieldSpecified;
            }
            set {
                // While reading, XmlSerializer sets this to true when a messageToQuery element
                // arrives. When the element is missing, this and messageToQuery both stay false,
                // which is why false alone cannot tell an absent element from one sent as false.
                this.messageToQueryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool resource {
            // Reading accepts xs:boolean text: true, false, 1 or 0. For example, an incoming
            // resource element with text 1 yields resource equal to true and resourceSpecified
            // equal to true, while any other text makes Deserialize throw an
            // InvalidOperationException.
            get {
                return this.resourceField;
            }
            set {
                // Writing always produces the lowercase words true or false, never 1 or 0. Text
                // read as 1 is therefore written back as true.
                this.resourceField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resourceSpecified {
            get {
                // After deserialization, this getter is the only way to learn whether the incoming
                // XML carried a resource element.
                return this.resourceFieldSpecified;
            }
            set {
                this.resourceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryEncodingAlgorithm {
            // This is the single encoding-algorithm flag of the query group; its four-way split
            // appears only in the attribInAck group.
            get {
                return this.attribToQueryEncodingAlgorithmField;
            }
            set {
                this.attribToQueryEncodingAlgorithmField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryEncodingAlgorithmSpecified {
            get {
                return this.attribToQueryEncodingAlgorithmFieldSpecified;
            }
            set {
                this.attribToQueryEncodingAlgorithmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQuerySamplingRate {
            get {
                return this.attribToQuerySamplingRateField;
            }
            set {
                this.attribToQuerySamplingRateField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQuerySamplingRateSpecified {
            get {
                return this.attribToQuerySamplingRateFieldSpecified;
            }
            set {
                this.attribToQuerySamplingRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryDuration {
            // Example: to ask for duration only, set attribToQueryDuration and
            // attribToQueryDurationSpecified to true and leave every other pair at its default.
            // The output then holds one child element, attribToQueryDuration, with text true.
            get {
                return this.attribToQueryDurationField;
            }
            set {
                this.attribToQueryDurationField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryDurationSpecified {
            // If a caller sets attribToQueryDurationSpecified to true but never sets the value,
            // the element is still written, with text false. Setting the partner is what makes the
            // element appear, not setting the value.
            get {
                return this.attribToQueryDurationFieldSpecified;
            }
            set {
                this.attribToQueryDurationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryFilename {
            get {
                return this.attribToQueryFilenameField;
            }
            set {
                this.attribToQueryFilenameField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryFilenameSpecified {
            get {
                return this.attribToQueryFilenameFieldSpecified;
            }
            set {
                this.attribToQueryFilenameFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryCurrentPosition {
            // Because the class carries DebuggerStepThrough, stepping into this getter while
            // debugging passes over it instead of stopping inside.
            get {
                return this.attribToQueryCurrentPositionField;
            }
            set {
                this.attribToQueryCurrentPositionField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryCurrentPositionSpecified {
            get {
                return this.attribToQueryCurrentPositionFieldSpecified;
            }
            set {
                this.attribToQueryCurrentPositionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryCurrentSpeed {
            get {
                return this.attribToQueryCurrentSpeedField;
            }
            set {
                this.attribToQueryCurrentSpeedField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryCurrentSpeedSpecified {
            get {
                return this.attribToQueryCurrentSpeedFieldSpecified;
            }
            set {
                this.attribToQueryCurrentSpeedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryCurrentVolume {
            // The class-level XmlType places these elements in the CSTA namespace named there. An
            // incoming element with the right local name but a different namespace, or none, is
            // not bound: it is treated as unknown and leaves both fields false.
            get {
                return this.attribToQueryCurrentVolumeField;
            }
            set {
                this.attribToQueryCurrentVolumeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryCurrentVolumeSpecified {
            get {
                return this.attribToQueryCurrentVolumeFieldSpecified;
            }
            set {
                this.attribToQueryCurrentVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryCurrentLevel {
            get {
                return this.attribToQueryCurrentLevelField;
            }
            set {
                // Setters accept any value at any time, and setting a value twice simply keeps the
                // last one. No event, flag or counter records that a change happened.
                this.attribToQueryCurrentLevelField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryCurrentLevelSpecified {
            get {
                return this.attribToQueryCurrentLevelFieldSpecified;
            }
            set {
                this.attribToQueryCurrentLevelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryCurrentState {
            get {
                return this.attribToQueryCurrentStateField;
            }
            set {
                this.attribToQueryCurrentStateField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryCurrentStateSpecified {
            get {
                return this.attribToQueryCurrentStateFieldSpecified;
            }
            set {
                this.attribToQueryCurrentStateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryGrammars {
            get {
                return this.attribToQueryGrammarsField;
            }
            set {
                this.attribToQueryGrammarsField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryGrammarsSpecified {
            get {
                return this.attribToQueryGrammarsFieldSpecified;
            }
            set {
                this.attribToQueryGrammarsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryLanguage {
            get {
                return this.attribToQueryLanguageField;
            }
            set {
                this.attribToQueryLanguageField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryLanguageSpecified {
            get {
                return this.attribToQueryLanguageFieldSpecified;
            }
            set {
                this.attribToQueryLanguageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryMode {
            get {
                return this.attribToQueryModeField;
            }
            set {
                this.attribToQueryModeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryModeSpecified {
            get {
                return this.attribToQueryModeFieldSpecified;
            }
            set {
                this.attribToQueryModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryRetainAudio {
            get {
                return this.attribToQueryRetainAudioField;
            }
            set {
                this.attribToQueryRetainAudioField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryRetainAudioSpecified {
            get {
                return this.attribToQueryRetainAudioFieldSpecified;
            }
            set {
                this.attribToQueryRetainAudioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQuerySilenceTimeout {
            get {
                return this.attribToQuerySilenceTimeoutField;
            }
            set {
                // The timeout flags here and in the next three pairs are bools like the rest. They
                // carry no durations, only whether the flag is true.
                this.attribToQuerySilenceTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQuerySilenceTimeoutSpecified {
            get {
                return this.attribToQuerySilenceTimeoutFieldSpecified;
            }
            set {
                this.attribToQuerySilenceTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryMaxTimeout {
            get {
                return this.attribToQueryMaxTimeoutField;
            }
            set {
                this.attribToQueryMaxTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryMaxTimeoutSpecified {
            get {
                return this.attribToQueryMaxTimeoutFieldSpecified;
            }
            set {
                this.attribToQueryMaxTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryBabbleTimeout {
            get {
                return this.attribToQueryBabbleTimeoutField;
            }
            set {
                this.attribToQueryBabbleTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryBabbleTimeoutSpecified {
            get {
                return this.attribToQueryBabbleTimeoutFieldSpecified;
            }
            set {
                this.attribToQueryBabbleTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryEndSilence {
            get {
                return this.attribToQueryEndSilenceField;
            }
            set {
                this.attribToQueryEndSilenceField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryEndSilenceSpecified {
            get {
                return this.attribToQueryEndSilenceFieldSpecified;
            }
            set {
                this.attribToQueryEndSilenceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryRejectionThreshold {
            get {
                return this.attribToQueryRejectionThresholdField;
            }
            set {
                this.attribToQueryRejectionThresholdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryRejectionThresholdSpecified {
            get {
                return this.attribToQueryRejectionThresholdFieldSpecified;
            }
            set {
                this.attribToQueryRejectionThresholdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryAutoInterruptable {
            get {
                return this.attribToQueryAutoInterruptableField;
            }
            set {
                this.attribToQueryAutoInterruptableField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryAutoInterruptableSpecified {
            get {
                return this.attribToQueryAutoInterruptableFieldSpecified;
            }
            set {
                this.attribToQueryAutoInterruptableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryInnerXML {
            get {
                return this.attribToQueryInnerXMLField;
            }
            set {
                // The value comes back exactly as stored. Nothing here parses or inspects XML
                // content, whatever the property name suggests.
                this.attribToQueryInnerXMLField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryInnerXMLSpecified {
            get {
                return this.attribToQueryInnerXMLFieldSpecified;
            }
            set {
                this.attribToQueryInnerXMLFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryInterdigitTimeout {
            get {
                return this.attribToQueryInterdigitTimeoutField;
            }
            set {
                this.attribToQueryInterdigitTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryInterdigitTimeoutSpecified {
            get {
                return this.attribToQueryInterdigitTimeoutFieldSpecified;
            }
            set {
                this.attribToQueryInterdigitTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribToQueryPreflush {
            get {
                return this.attribToQueryPreflushField;
            }
            set {
                // The attribToQuery group ends with this property. Code that copies the whole
                // group by hand must cover all 22 value properties and their 22 partners.
                this.attribToQueryPreflushField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribToQueryPreflushSpecified {
            get {
                return this.attribToQueryPreflushFieldSpecified;
            }
            set {
                this.attribToQueryPreflushFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool connection {
            get {
                return this.connectionField;
            }
            set {
                // Setting connection changes only its own element. It has no bearing on whether
                // any attribToQuery or attribInAck element is written.
                this.connectionField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionSpecified {
            get {
                return this.connectionFieldSpecified;
            }
            set {
                this.connectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                // privateData and privateDataInAck are written as two separate elements. Setting
                // both pairs to true yields two child elements, one for each name.
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckEncodingAlgorithmADPCM6K {
            // The element name carries the suffix exactly as spelled, here
            // attribInAckEncodingAlgorithmADPCM6K. A reader must match the same letters and
            // digits.
            get {
                return this.attribInAckEncodingAlgorithmADPCM6KField;
            }
            set {
                this.attribInAckEncodingAlgorithmADPCM6KField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckEncodingAlgorithmADPCM6KSpecified {
            // Worked case: with ADPCM6K and ADPCM8K both set to true, but only
            // attribInAckEncodingAlgorithmADPCM8KSpecified true, the output holds just the ADPCM8K
            // element. The ADPCM6K value stays in memory unsent.
            get {
                return this.attribInAckEncodingAlgorithmADPCM6KFieldSpecified;
            }
            set {
                this.attribInAckEncodingAlgorithmADPCM6KFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckEncodingAlgorithmADPCM8K {
            get {
                return this.attribInAckEncodingAlgorithmADPCM8KField;
            }
            set {
                this.attribInAckEncodingAlgorithmADPCM8KField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckEncodingAlgorithmADPCM8KSpecified {
            get {
                return this.attribInAckEncodingAlgorithmADPCM8KFieldSpecified;
            }
            set {
                this.attribInAckEncodingAlgorithmADPCM8KFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckEncodingAlgorithmMuLawPCM6K {
            get {
                return this.attribInAckEncodingAlgorithmMuLawPCM6KField;
            }
            set {
                // Like every setter here, this one is a plain store. Turning on one encoding flag
                // leaves the other three exactly as they were.
                this.attribInAckEncodingAlgorithmMuLawPCM6KField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckEncodingAlgorithmMuLawPCM6KSpecified {
            get {
                return this.attribInAckEncodingAlgorithmMuLawPCM6KFieldSpecified;
            }
            set {
                this.attribInAckEncodingAlgorithmMuLawPCM6KFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckEncodingAlgorithmALawPCM6K {
            get {
                return this.attribInAckEncodingAlgorithmALawPCM6KField;
            }
            set {
                this.attribInAckEncodingAlgorithmALawPCM6KField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckEncodingAlgorithmALawPCM6KSpecified {
            get {
                return this.attribInAckEncodingAlgorithmALawPCM6KFieldSpecified;
            }
            set {
                this.attribInAckEncodingAlgorithmALawPCM6KFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckSamplingRate {
            // A read followed by a write reproduces only the elements that were present in the
            // input, because the partner flags set during the read survive on the instance. Absent
            // elements stay absent.
            get {
                return this.attribInAckSamplingRateField;
            }
            set {
                this.attribInAckSamplingRateField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckSamplingRateSpecified {
            get {
                return this.attribInAckSamplingRateFieldSpecified;
            }
            set {
                this.attribInAckSamplingRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckDuration {
            get {
                return this.attribInAckDurationField;
            }
            set {
                this.attribInAckDurationField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckDurationSpecified {
            get {
                return this.attribInAckDurationFieldSpecified;
            }
            set {
                this.attribInAckDurationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckFilename {
            get {
                return this.attribInAckFilenameField;
            }
            set {
                this.attribInAckFilenameField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckFilenameSpecified {
            get {
                return this.attribInAckFilenameFieldSpecified;
            }
            set {
                this.attribInAckFilenameFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckCurrentPosition {
            get {
                return this.attribInAckCurrentPositionField;
            }
            set {
                this.attribInAckCurrentPositionField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckCurrentPositionSpecified {
            get {
                return this.attribInAckCurrentPositionFieldSpecified;
            }
            set {
                this.attribInAckCurrentPositionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckCurrentSpeed {
            get {
                return this.attribInAckCurrentSpeedField;
            }
            set {
                this.attribInAckCurrentSpeedField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckCurrentSpeedSpecified {
            get {
                return this.attribInAckCurrentSpeedFieldSpecified;
            }
            set {
                this.attribInAckCurrentSpeedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckCurrentVolumeAbs {
            // This property pairs with attribToQueryCurrentVolume in the query group, but the
            // names differ by the Abs suffix.
            get {
                return this.attribInAckCurrentVolumeAbsField;
            }
            set {
                this.attribInAckCurrentVolumeAbsField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckCurrentVolumeAbsSpecified {
            get {
                return this.attribInAckCurrentVolumeAbsFieldSpecified;
            }
            set {
                this.attribInAckCurrentVolumeAbsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckCurrentGain {
            // This property pairs with attribToQueryCurrentLevel in the query group, but the names
            // differ.
            get {
                return this.attribInAckCurrentGainField;
            }
            set {
                this.attribInAckCurrentGainField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckCurrentGainSpecified {
            get {
                return this.attribInAckCurrentGainFieldSpecified;
            }
            set {
                this.attribInAckCurrentGainFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckCurrentState {
            get {
                return this.attribInAckCurrentStateField;
            }
            set {
                this.attribInAckCurrentStateField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckCurrentStateSpecified {
            get {
                return this.attribInAckCurrentStateFieldSpecified;
            }
            set {
                this.attribInAckCurrentStateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckGrammars {
            get {
                return this.attribInAckGrammarsField;
            }
            set {
                this.attribInAckGrammarsField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckGrammarsSpecified {
            get {
                return this.attribInAckGrammarsFieldSpecified;
            }
            set {
                this.attribInAckGrammarsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckLanguage {
            get {
                return this.attribInAckLanguageField;
            }
            set {
                // No group-level switch exists. Enabling every attribInAck flag means setting each
                // of the 25 values and each of their 25 partners one by one.
                this.attribInAckLanguageField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckLanguageSpecified {
            get {
                return this.attribInAckLanguageFieldSpecified;
            }
            set {
                this.attribInAckLanguageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckMode {
            get {
                return this.attribInAckModeField;
            }
            set {
                this.attribInAckModeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckModeSpecified {
            get {
                return this.attribInAckModeFieldSpecified;
            }
            set {
                this.attribInAckModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckRetainAudio {
            get {
                return this.attribInAckRetainAudioField;
            }
            set {
                this.attribInAckRetainAudioField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckRetainAudioSpecified {
            get {
                return this.attribInAckRetainAudioFieldSpecified;
            }
            set {
                this.attribInAckRetainAudioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckSilenceTimeout {
            get {
                return this.attribInAckSilenceTimeoutField;
            }
            set {
                this.attribInAckSilenceTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckSilenceTimeoutSpecified {
            get {
                return this.attribInAckSilenceTimeoutFieldSpecified;
            }
            set {
                this.attribInAckSilenceTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckMaxTimeout {
            get {
                return this.attribInAckMaxTimeoutField;
            }
            set {
                // The value written to XML is whatever was stored last, even when it was set
                // before the partner was switched on.
                this.attribInAckMaxTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckMaxTimeoutSpecified {
            get {
                return this.attribInAckMaxTimeoutFieldSpecified;
            }
            set {
                this.attribInAckMaxTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckBabbleTimeout {
            get {
                return this.attribInAckBabbleTimeoutField;
            }
            set {
                this.attribInAckBabbleTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckBabbleTimeoutSpecified {
            get {
                return this.attribInAckBabbleTimeoutFieldSpecified;
            }
            set {
                this.attribInAckBabbleTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckEndSilence {
            get {
                return this.attribInAckEndSilenceField;
            }
            set {
                this.attribInAckEndSilenceField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckEndSilenceSpecified {
            get {
                return this.attribInAckEndSilenceFieldSpecified;
            }
            set {
                this.attribInAckEndSilenceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckRejectionThreshold {
            get {
                return this.attribInAckRejectionThresholdField;
            }
            set {
                this.attribInAckRejectionThresholdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckRejectionThresholdSpecified {
            get {
                return this.attribInAckRejectionThresholdFieldSpecified;
            }
            set {
                this.attribInAckRejectionThresholdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckAutoInterruptable {
            get {
                return this.attribInAckAutoInterruptableField;
            }
            set {
                // The spelling AutoInterruptable is the element name itself. Changing it here
                // renames the element on both read and write.
                this.attribInAckAutoInterruptableField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckAutoInterruptableSpecified {
            get {
                return this.attribInAckAutoInterruptableFieldSpecified;
            }
            set {
                this.attribInAckAutoInterruptableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckInnerXML {
            get {
                return this.attribInAckInnerXMLField;
            }
            set {
                this.attribInAckInnerXMLField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckInnerXMLSpecified {
            get {
                return this.attribInAckInnerXMLFieldSpecified;
            }
            set {
                this.attribInAckInnerXMLFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckInterdigitTimeout {
            get {
                return this.attribInAckInterdigitTimeoutField;
            }
            set {
                this.attribInAckInterdigitTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckInterdigitTimeoutSpecified {
            get {
                return this.attribInAckInterdigitTimeoutFieldSpecified;
            }
            set {
                this.attribInAckInterdigitTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attribInAckPreflush {
            // attribInAckPreflush is the last flag of the attribInAck group; privateDataInAck
            // follows, outside that prefix.
            get {
                return this.attribInAckPreflushField;
            }
            set {
                this.attribInAckPreflushField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attribInAckPreflushSpecified {
            get {
                return this.attribInAckPreflushFieldSpecified;
            }
            set {
                this.attribInAckPreflushFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            // privateDataInAck is the final value property. It is written after the attribInAck
            // flags only when privateDataInAckSpecified is true.
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            // Like every partner, this property reports only whether the privateDataInAck element
            // was read, or whether it will be written.
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                // Setting this to false suppresses the privateDataInAck element on the next
                // serialization, whatever value privateDataInAck holds.
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
