// Stand-in for the FastColoredTextBox package's ServiceColors: the designer sets one from its
// resources; a plain text box draws no service marks, so it holds nothing.
using System;

namespace FastColoredTextBoxNS
{
    [Serializable]
    public class ServiceColors
    {
    }
}
