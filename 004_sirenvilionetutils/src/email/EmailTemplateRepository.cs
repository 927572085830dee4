/*
 * Produces HTML email bodies: a template enum selects a built-in HTML string, and parameter values
 * are substituted into its [%CODE%] placeholders after their line breaks become </br> tags.
 * EmailService calls the enum overload of BuildFromTemplate for every message body it builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace si.renvilio.net.utils.email
{
    public static class EmailTemplateRepository
    {
        /// <summary>
        /// Only HTML_BASIC has a template; any other enum value, including one cast from an unknown
        /// int, returns an empty string, which stays empty after substitution.
        /// </summary>
        public static string GetTemplate(EmailTemplateEnum emailTemplate)
        {
            switch (emailTemplate)
            {
                case EmailTemplateEnum.HTML_BASIC:
                    return HTML_BASIC();
            }

            return string.Empty;
        }

        public static string BuildFromTemplate(EmailTemplateEnum templateEnum, List<_EmailParameterModel> parameters)
        {
            string templateText = GetTemplate(templateEnum);
            return BuildFromTemplate(templateText, parameters);
        }

        /// <summary>
        /// Each parameter replaces every occurrence of its [%code%] marker, in list order; the
        /// match is case-sensitive, markers with no parameter stay in the text, and a null value
        /// throws. Example: code TITLE with value A\r\nB turns both [%TITLE%] markers of HTML_BASIC
        /// into A&lt;/br&gt;B.
        /// </summary>
        public static string BuildFromTemplate(string template, List<_EmailParameterModel> parameters)
        {
            foreach (var parameter in parameters)
            {
                // \r\n is replaced before \n so that a Windows line break becomes one </br>
                // instead of a stray \r followed by </br>.
                string vsebina = parameter.value.Replace("\r\n", "</br>");
                vsebina = vsebina.Replace("\n", "</br>");
                vsebina = vsebina.Replace(System.Environment.NewLine, "</br>");

                template = template.Replace(("[%" + parameter.code + "%]"), vsebina);
            }

            return template;
        }

        /// <summary>
        /// Builds the single built-in layout, a three-column table whose middle cells hold
        /// [%TITLE%] and [%CONTENT%]; [%TITLE%] also fills the page title, so one TITLE parameter
        /// sets both.
        /// </summary>
        private static string HTML_BASIC()
        {
            StringBuilder template = new StringBuilder();

            template.Append("<!DOCTYPE html> ");
            template.Append("<html lang=\"si\"> ");
            template.Append("<head> ");
            template.Append("<title>[%TITLE%]</title> ");
            template.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /> ");
            template.Append("<meta name=\"viewport\" content=\"width=device-width\" /> ");
            template.Append("<style> ");
            template.Append(" body { ");
            template.Append("     background-color: #f0e0e0; ");
            template.Append("     color: #202020; ");
            template.Append(" } ");
            template.Append("</style> ");
            template.Append("</head> ");
            template.Append("<body> ");
            template.Append(" <table class=\"body\" style=\"width: 100% !important; border-spacing: 0px; border-collapse: collapse;\"> ");
            template.Append("     <tbody> ");
            template.Append("         <tr> ");
            template.Append("             <td style=\"width: 25px;\"></td> ");
            template.Append("             <td><strong>[%TITLE%]</strong></td> ");
            template.Append("             <td style=\"width: 25px;\"></td> ");
            template.Append("         </tr> ");
            template.Append("         <tr> ");
            template.Append("             <td style=\"width: 25px;\"></td> ");
            template.Append("             <td>[%CONTENT%]</td> ");
            template.Append("             <td style=\"width: 25px;\"></td> ");
            template.Append("         </tr> ");
            template.Append("     </tbody> ");
            template.Append(" </table> ");
            template.Append("</body> ");
            template.Append("</html>");

            return template.ToString();
        }
    }
}
