using System.Xml;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// The result of a phone self test.
    /// </summary>
    public sealed class PhoneSelfTestResult
    {
        /// <summary>
        /// True if the phone passed the test.
        /// </summary>
        private readonly bool testResult;

        /// <summary>
        /// Detailed results.
        /// </summary>
        private readonly XmlDocument fullResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneSelfTestResult"/> class.
        /// </summary>
        /// <param name="testResult">True if the phone passed the test.</param>
        /// <param name="fullResult">Detailed results as an XML document.</param>
        public PhoneSelfTestResult(bool testResult, byte[] fullResult)
        {
            this.testResult = testResult;
            this.fullResult = XmlDocumentParser.Parse(fullResult, "fullResult");
        }

        /// <summary>
        /// Gets whether the phone passed the test.
        /// </summary>
        public bool TestResult
        {
            get { return this.testResult; }
        }

        /// <summary>
        /// Gets the detailed results.
        /// </summary>
        public XmlDocument FullResult
        {
            get { return this.fullResult; }
        }
    }
}
