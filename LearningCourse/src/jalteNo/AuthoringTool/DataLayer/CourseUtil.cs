/*
 * Static helpers for the authoring tool: writing tests and question pools to XML by hand with
 * XmlDocument, copying folders, cleaning file names, and mapping the ELearnerMust values to
 * tooltips, icons and one-letter codes. SaveTestAndQuiz and Save both build their question
 * elements through GetQuestionXmlElement, so the layout of a question in the file is defined in
 * that one place. Every text value is wrapped in a CDATA section, so markup inside prompts or
 * feedback is kept literally instead of being escaped. ConvertTextToLearnerMust reads back the
 * codes that ConvertLearnerMustToText writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using DataLayer;
using jalteNo.AuthoringTool.Resources;
using System.Drawing;
using Common;
using DataLayer.Content;

namespace jalteNo.AuthoringTool.DataLayer
{
    public static class CourseUtil
    {
        /// <summary>
        /// Writes the whole test: the test element gets id and timeLimit attributes, then the five
        /// message elements in a fixed order, then one questionPool element per pool with its
        /// deliver attribute and its questions; a null test writes nothing and leaves any existing
        /// file as it is.
        /// </summary>
        public static void SaveTestAndQuiz(Test test, string filePath)
        {
            if (test == null)
            {
                return;
            }
            XmlDocument document = new XmlDocument();
            XmlDeclaration declaration = document.CreateXmlDeclaration("1.0", "UTF-8", null);
            document.AppendChild(declaration);
            // The element tree is built first and attached to the document only after all children
            // are in place, just before saving; the declaration is appended before it so it stays
            // the first node.
            XmlElement testElement = document.CreateElement("test");
            XmlAttribute attrib = document.CreateAttribute("id");
            attrib.Value = test.Id;
            testElement.SetAttributeNode(attrib);

            attrib = document.CreateAttribute("timeLimit");
            attrib.Value = test.TimeLimit.ToString();
            testElement.SetAttributeNode(attrib);

            XmlElement subElement = document.CreateElement("introduction");
            XmlCDataSection cdataSection = document.CreateCDataSection(test.Introduction);
            subElement.AppendChild(cdataSection);
            testElement.AppendChild(subElement);

            subElement = document.CreateElement("passedMessage");
            cdataSection = document.CreateCDataSection(test.PassedMessage);
            subElement.AppendChild(cdataSection);
            testElement.AppendChild(subElement);

            subElement = document.CreateElement("failedMessage");
            cdataSection = document.CreateCDataSection(test.FailedMessage);
            subElement.AppendChild(cdataSection);
            testElement.AppendChild(subElement);

            subElement = document.CreateElement("incompleteMessage");
            cdataSection = document.CreateCDataSection(test.IncompleteMessage);
            subElement.AppendChild(cdataSection);
            testElement.AppendChild(subElement);

            subElement = document.CreateElement("completedMessage");
            cdataSection = document.CreateCDataSection(test.CompletedMessage);
            subElement.AppendChild(cdataSection);
            testElement.AppendChild(subElement);

            // A null pool list produces a test element with only the attributes and messages.
            if (test.QuestionPool != null)
            {
                foreach (QuestionPool questionPool in test.QuestionPool)
                {
                    subElement = document.CreateElement("questionPool");
                    subElement.SetAttribute("deliver", questionPool.Deliver);
                    foreach (Question question in questionPool.Questions)
                    {
                        subElement.AppendChild(GetQuestionXmlElement(document, question));
                    }
                    testElement.AppendChild(subElement);
                }
            }

            document.AppendChild(testElement);
            document.Save(filePath);
        }

        /// <summary>
        /// Generates xml snippet for a question.
        /// Note: for instance, XmlDocument.LastChild could be used instead,
        /// but I need to keep the generation procedure separated
        /// </summary>
        private static XmlElement GetQuestionXmlElement(XmlDocument doc, Question question)
        {
            // Attribute values are formatted as plain text: randomize becomes lowercase "true" or
            // "false", and score and numberValidChoices are written as integers, e.g. Score 50
            // gives score="50".
            XmlElement questionElement = doc.CreateElement("question");
            questionElement.SetAttribute("id", question.Id);
            questionElement.SetAttribute("type", question.Type);
            questionElement.SetAttribute("randomize", question.Randomize.ToString().ToLower());
            questionElement.SetAttribute("score", question.Score.ToString());
            questionElement.SetAttribute("numberValidChoices", question.NumberValidChoices.ToString());
            
            // Prompt, FeedbackCorrect, FeedbackIncorrect and AllTriesExhausted are omitted
            // entirely when null, while the review element is always written, last.
            if (question.Prompt != null)
            {
                XmlElement subElement = doc.CreateElement("prompt");
                XmlCDataSection cdataSection = doc.CreateCDataSection(question.Prompt);
                subElement.AppendChild(cdataSection);
                questionElement.AppendChild(subElement);
            }
            
            // Choices, then ChoicesA, then ChoicesB are emitted in that order with each list's
            // order kept, so the order of entries survives a save.
            foreach (Choice choice in question.Choices)
            {
                XmlElement subElement = doc.CreateElement("choice");
                // Only correct choices get the attribute; an incorrect one has no correct
                // attribute at all rather than correct="false".
                if (choice.Correct)
                {
                    subElement.SetAttribute("correct", "true");
                }
                XmlCDataSection cdataSection = doc.CreateCDataSection(choice.Value);
                subElement.AppendChild(cdataSection);
                questionElement.AppendChild(subElement);
            }

            foreach (Choice choice in question.ChoicesA)
            {
                XmlElement subElement = doc.CreateElement("choiceA");
                if (choice.Correct)
                {
                    subElement.SetAttribute("correct", "true");
                }
                XmlCDataSection cdataSection = doc.CreateCDataSection(choice.Value);
                subElement.AppendChild(cdataSection);
                questionElement.AppendChild(subElement);
            }

            foreach (Choice choice in question.ChoicesB)
            {
                XmlElement subElement = doc.CreateElement("choiceB");
                if (choice.Correct)
                {
                    subElement.SetAttribute("correct", "true");
                }
                XmlCDataSection cdataSection = doc.CreateCDataSection(choice.Value);
                subElement.AppendChild(cdataSection);
                questionElement.AppendChild(subElement);
            }

            // Feedbacks may be null, in which case no feedback elements are written.
            if (question.Feedbacks != null)
            {
                foreach (Feedback feedback in question.Feedbacks)
                {
                    XmlElement subElement = doc.CreateElement("feedback");
                    XmlCDataSection cdataSection = doc.CreateCDataSection(feedback.Value);
                    subElement.AppendChild(cdataSection);
                    questionElement.AppendChild(subElement);
                }
            }

            if (question.FeedbackCorrect != null)
            {
                XmlElement subElement = doc.CreateElement("feedbackCorrect");
                XmlCDataSection cdataSection = doc.CreateCDataSection(question.FeedbackCorrect);
                subElement.AppendChild(cdataSection);
                questionElement.AppendChild(subElement);
            }

            if (question.FeedbackIncorrect != null)
            {
                XmlElement subElement = doc.CreateElement("feedbackIncorrect");
                XmlCDataSection cdataSection = doc.CreateCDataSection(question.FeedbackIncorrect);
                subElement.AppendChild(cdataSection);
                questionElement.AppendChild(subElement);
            }

            if (question.AllTriesExhausted != null)
            {
                XmlElement subElement = doc.CreateElement("allTriesExhausted");
                XmlCDataSection cdataSection = doc.CreateCDataSection(question.AllTriesExhausted);
                subElement.AppendChild(cdataSection);
                questionElement.AppendChild(subElement);
            }

            XmlElement review = doc.CreateElement("review");
            XmlCDataSection reviewCDataSection = doc.CreateCDataSection(question.Review);
            review.AppendChild(reviewCDataSection);
            questionElement.AppendChild(review);
            return questionElement;
        }

        /// <summary>
        /// Writes a minimal file holding only the first question of the first pool, inside a single
        /// questionPool element without a deliver attribute and a test element without attributes;
        /// with no pools the test element is empty, and a pool with no questions gives an empty
        /// questionPool.
        /// </summary>
        public static void Save(Test test, string filePath)
        {
            if (test == null)
            {
                return;
            }
            XmlDocument document = new XmlDocument();
            XmlDeclaration declaration = document.CreateXmlDeclaration("1.0", "UTF-8", null);
            document.AppendChild(declaration);
            XmlElement testElement = document.CreateElement("test");

            if (test.QuestionPool.Count > 0)
            {
                XmlElement questionPool = document.CreateElement("questionPool");
                testElement.AppendChild(questionPool);
                // Both checks are needed: the list must be non-empty and its first slot non-null
                // before GetQuestionXmlElement reads the question's properties.
                if (test.QuestionPool[0].Questions.Count > 0 && test.QuestionPool[0].Questions[0] != null)
                {
                    questionPool.AppendChild(GetQuestionXmlElement(document, test.QuestionPool[0].Questions[0]));
                }
            }

            document.AppendChild(testElement);
            document.Save(filePath);
        }

        /// <summary>
        /// Copies a directory recursively 
        /// </summary>        
        public static void CopyDirectory(DirectoryInfo source, DirectoryInfo destination)
        {
            // Each recursive call creates its own destination folder here, so the whole tree is
            // rebuilt under destination; the source must exist or GetFiles throws.
            if (!destination.Exists)
            {
                destination.Create();
            }
            // copy files
            FileInfo[] files = source.GetFiles();
            foreach (FileInfo file in files)
            {
                // The true argument overwrites files of the same name already in the destination,
                // so copying into a non-empty folder merges into it, replacing matching files and
                // leaving other files alone.
                file.CopyTo(Path.Combine(destination.FullName, file.Name), true);
            }
            // copy subdirectories
            DirectoryInfo[] dirs = source.GetDirectories();
            foreach (DirectoryInfo folder in dirs)
            {
                string dest = Path.Combine(destination.FullName, folder.Name);
                // One call per subfolder, e.g. source/x/y leads to calls for x and then y, each
                // creating its folder under the matching destination path.
                CopyDirectory(folder, new DirectoryInfo(dest));
            }
        }

        /// <summary>
        /// Returns a new list on each call, so callers may modify it; the entries come from
        /// StringResources in a fixed order: one page type, four question types, then three more
        /// page types.
        /// </summary>
        public static List<string> GetPageTypes()
        {
            var list = new List<string>();
            list.Add(StringResources.PageTypeInformation);
            list.Add(StringResources.QuestionTypeTF);
            list.Add(StringResources.QuestionTypeChoice);
            list.Add(StringResources.QuestionTypeChoiceMultiple);
            list.Add(StringResources.QuestionTypeMatching);
            list.Add(StringResources.PageTypeQuiz);
            list.Add(StringResources.PageTypeTest);
            list.Add(StringResources.PageTypeSummary);
            return list;
        }

/// <summary>
/// Removing the invalid characters from non-English language strings.
/// </summary>
        public static string RemoveInvalidChars(string filename)
        {
            // Non-ASCII characters are dropped first, then the characters \ / : * ? " < > | and
            // the period are replaced by underscores; for example "Intro: ä.doc" becomes "Intro_
            // _doc". Because the period is replaced too, pass a name without its extension.
            filename = Regex.Replace(filename, @"[^\u0000-\u007F]", string.Empty);

            return Regex.Replace(filename, @"[\\\/:\*\?""<>|.]", "_");
        }

        /// <summary>
        /// NOTHING and any value outside the enum both fall to the default branch, so every input
        /// yields a tooltip string.
        /// </summary>
        internal static string GetContributeTooltip(ELearnerMust learnerMust)
        {
            switch (learnerMust)
            {
                case ELearnerMust.VISIT:
                    return StringResources.TooltipVisitContribute;
                case ELearnerMust.COMPLETE:
                    return StringResources.TooltipCompleteContribute;
                case ELearnerMust.PASS:
                    return StringResources.TooltipPassContribute;
                case ELearnerMust.NOTHING:
                default:
                    return StringResources.TooltipNoContribute;
            }
        }

        /// <summary>
        /// Same mapping shape as GetContributeTooltip, but with the navigation texts.
        /// </summary>
        internal static string GetNavigationTooltip(ELearnerMust learnerMust)
        {
            switch (learnerMust)
            {
                case ELearnerMust.VISIT:
                    return StringResources.TooltipVisitNavigation;
                case ELearnerMust.COMPLETE:
                    return StringResources.TooltipCompleteNavigation;
                case ELearnerMust.PASS:
                    return StringResources.TooltipPassNavigation;
                case ELearnerMust.NOTHING:
                default:
                    return StringResources.TooltipNoNavigation;
            }
        }

        /// <summary>
        /// Returns one of the 16x16 page icons; NOTHING and unknown values get the plain page icon,
        /// never null.
        /// </summary>
        internal static Image GetContributeImage(ELearnerMust learnerMust)
        {
            switch (learnerMust)
            {
                case ELearnerMust.VISIT:
                    return Resources.ImageResources.VisitPage16x16;
                case ELearnerMust.COMPLETE:
                    return Resources.ImageResources.CompletePage16x16;
                case ELearnerMust.PASS:
                    return Resources.ImageResources.PassPage16x16;
                case ELearnerMust.NOTHING:
                default:
                    return Resources.ImageResources.Page16x16;
            }
        }

        /// <summary>
        /// Unlike GetContributeImage, NOTHING and unknown values return null, so callers must
        /// handle a missing icon.
        /// </summary>
        internal static Image GetNavigationImage(ELearnerMust learnerMust)
        {
            switch (learnerMust)
            {
                case ELearnerMust.VISIT:
                    return Resources.ImageResources.VisitNavPage16x16;
                case ELearnerMust.COMPLETE:
                    return Resources.ImageResources.CompleteNavPage16x16;
                case ELearnerMust.PASS:
                    return Resources.ImageResources.PassNavPage16x16;
                case ELearnerMust.NOTHING:
                default:
                    return null;
            }
        }

        /// <summary>
        /// Produces the one-letter code that ConvertTextToLearnerMust reads back; for example PASS
        /// gives "p" and "p" returns PASS.
        /// </summary>
        public static string ConvertLearnerMustToText(ELearnerMust learnerMust)
        {
            switch (learnerMust)
            {
                case ELearnerMust.VISIT:
                    return "v";
                case ELearnerMust.COMPLETE:
                    return "c";
                case ELearnerMust.PASS:
                    return "p";
                case ELearnerMust.NOTHING:
                default:
                    return "n";
            }
        }

        public static ELearnerMust ConvertTextToLearnerMust(String text)
        {
            // Matching ignores case after ToLower, so "V" gives VISIT; any other text, including
            // an empty string, gives NOTHING, and null text throws because ToLower is called on
            // it.
            switch (text.ToLower())
            {
                case "n":
                    return ELearnerMust.NOTHING;
                case "v":
                    return ELearnerMust.VISIT;
                case "c":
                    return ELearnerMust.COMPLETE;
                case "p":
                    return ELearnerMust.PASS;
                default:
                    return ELearnerMust.NOTHING;
            }
        }
    }
}
