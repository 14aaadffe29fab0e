/*
 * Builds the AnswerCall request body, naming the connection to answer; leaving callToBeAnswered
 * null produces an AnswerCall element with no content.
 */
using System;
using System.Xml.Serialization;

namespace XML.answerCall
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("AnswerCall", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class AnswerCall
    {
        public ConnectionID callToBeAnswered { get; set; }
    }
}
