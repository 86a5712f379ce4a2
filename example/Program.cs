/*
 * Prints each built-in meeting prompt in the UI culture given as the first argument, which is
 * required, and then, if a second argument is given, prints it as a custom prompt with reply marks
 * added.
 */
using System;
using System.Globalization;
using SproutSync;

// 用法：Example <语言，如 zh-CN> [自己的提示词]
CultureInfo.CurrentUICulture = new CultureInfo(args[0]);
Console.WriteLine(MeetingTranscriptPrompt.ForCurrentLanguage() + "\n");
Console.WriteLine(MeetingTranscriptPrompt.DoubaoWebForCurrentLanguage() + "\n");
Console.WriteLine(MeetingTranscriptPrompt.DoubaoWebForCurrentLanguage(followOnBatch: true) + "\n");
Console.WriteLine(MeetingTranscriptPrompt.ExplainForCurrentLanguage());
// A second argument is optional and is treated as the user's own prompt.
if (args.Length > 1)
    Console.WriteLine("\n" + MeetingTranscriptPrompt.WithReplyMarks(args[1]));
