/*
 * Checks the prompts and Localizer lookups under several UI cultures, and every test sets the
 * culture before it reads any string.
 */
using System.Globalization;
using Xunit;

namespace SproutSync;

public class MeetingTranscriptPromptTests
{
    /// <summary>
    /// Every test calls this first, so no test depends on a culture left by another.
    /// </summary>
    private static void Use(string culture) => CultureInfo.CurrentUICulture = new CultureInfo(culture);

    [Fact]
    public void TranscriptionPromptIsFixedEnglish()
    {
        Use("zh-CN");
        // Under zh-CN the transcription prompt still equals the English Text.
        Assert.Equal(MeetingTranscriptPrompt.Text, MeetingTranscriptPrompt.ForCurrentLanguage());
    }

    [Fact]
    public void DoubaoWebPromptIsLocalizedWithReplyMarks()
    {
        Use("en-US");
        var english = MeetingTranscriptPrompt.DoubaoWebForCurrentLanguage();
        // Changing the culture between the two calls shows that the same method gives a different
        // language.
        Use("zh-CN");
        var chinese = MeetingTranscriptPrompt.DoubaoWebForCurrentLanguage();
        Assert.StartsWith("Transcribe", english);
        Assert.StartsWith("按顺序转录", chinese);
        // The Chinese reply-marks sentence comes last, after a newline.
        Assert.EndsWith("。\n每张图片的部分以 [[IMAGE n]] 开头，回复以 [[END]] 结尾。", chinese);
    }

    [Fact]
    public void FollowOnBatchAppendsFollowOnText()
    {
        Use("zh-CN");
        // The follow-on sentence comes after the whole base prompt, reply marks included, joined
        // by one newline.
        Assert.Equal(MeetingTranscriptPrompt.DoubaoWebForCurrentLanguage() + "\n这些图片接续同一会议的上一批图片。",
            MeetingTranscriptPrompt.DoubaoWebForCurrentLanguage(followOnBatch: true));
    }

    [Fact]
    public void ExplainPromptIsLocalized()
    {
        Use("en-US");
        Assert.Equal("Explain what this meeting whiteboard shows.", MeetingTranscriptPrompt.ExplainForCurrentLanguage());
        Use("zh-CN");
        Assert.Equal("讲解这块会议白板上的内容。", MeetingTranscriptPrompt.ExplainForCurrentLanguage());
    }

    [Fact]
    public void ReplyMarksFollowTrimmedPrompt()
    {
        Use("en-US");
        // The trailing space and newline are removed before the reply-marks line is added.
        Assert.Equal("My prompt\nStart each image's part with [[IMAGE n]] and end the reply with [[END]].",
            MeetingTranscriptPrompt.WithReplyMarks("My prompt \n"));
    }

    [Fact]
    public void LocalizerReadsCurrentUiLanguage()
    {
        // zh-Hans has no region and still finds the Chinese string.
        Use("zh-Hans");
        Assert.Equal("这些图片接续同一会议的上一批图片。", Localizer.GetString("ai_answer.doubao_web_follow_on"));
    }

    [Fact]
    public void OtherLanguageFallsBackToEnglishAndUnknownKeyToItself()
    {
        // No French text is expected, so fr-FR gets the English string.
        Use("fr-FR");
        Assert.Equal("Explain what this meeting whiteboard shows.", MeetingTranscriptPrompt.ExplainForCurrentLanguage());
        // An unknown key comes back unchanged.
        Assert.Equal("no.such_key", Localizer.GetString("no.such_key"));
    }
}
