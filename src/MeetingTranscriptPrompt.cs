/*
 * Builds the prompt strings sent to the AI answer feature. The whiteboard transcription prompt is
 * a fixed English constant, and the others are looked up by key through Localizer. The web prompt
 * is assembled in layers: the localized base prompt, then the reply-structure marks, then the
 * follow-on text when a later batch is requested.
 */
namespace SproutSync;

/// <summary>白板转录提示词。</summary>
internal static class MeetingTranscriptPrompt
{
    /// <summary>固定提示词正文。</summary>
    public const string Text = "This is handwriting on a meeting whiteboard. Transcribe it. Output one JSON object only: no explanation, no Markdown, no code fence. Root must be {\"blocks\":[...]}. Block type must be flow, branch, text, formula, table, or sketch. text: {\"type\":\"text\",\"lines\":[\"...\"]}. formula: {\"type\":\"formula\",\"text\":\"...\"}. table: {\"type\":\"table\",\"rows\":[[\"...\"]]} for real grids only. A flow node is {\"text\":\"...\",\"color\":\"\",\"runs\":[]}. color is six hex digits or empty. If only some characters in a node change color, put runs on that node; otherwise runs is []. flow: {\"type\":\"flow\",\"dir\":\"h or v\",\"nodes\":[...],\"shapes\":[\"circle or triangle or rect or diamond\"],\"labels\":[\"...\"]}. shapes[i] matches nodes[i]; labels[i] is the text on the arrow to the next node. Straight chain: flow. Bend: branch. If a box is not one of those four shapes, use the closest. branch: {\"type\":\"branch\",\"from\":\"...\",\"arms\":[\"...\"],\"labels\":[\"...\"]}. Each box once on its straight flow. If a bend joins a node already on another chain, put that node in arms; do not copy it as a new box. Use a separate flow or branch for each disconnected chain; do not merge them. Any drawing that is not a labeled flow box: {\"type\":\"sketch\",\"box\":[x,y,w,h],\"label\":\"... or empty\"}. box is 0 to 1 on the whole image; crop the drawing only; put nearby words in label. Do not invent boxes, words, or arrows that are not in the image; do not pad a chain with empty nodes.";

    public const int DoubaoWebMaxImages = 10;

    /// <summary>
    /// Returns the constant without any Localizer lookup, so the JSON schema wording is the same
    /// whatever the UI language.
    /// </summary>
    public static string ForCurrentLanguage() => Text;

    /// <summary>豆包网页端提示词（非续批）。</summary>
    public static string DoubaoWebForCurrentLanguage() => DoubaoWebForCurrentLanguage(followOnBatch: false);

    public static string DoubaoWebForCurrentLanguage(bool followOnBatch)
    {
        // WithReplyMarks trims trailing whitespace before joining, so exactly one newline
        // separates the base prompt and the marks. For example, "A \n" and "M" become "A\nM".
        var prompt = WithReplyMarks(Localizer.GetString("ai_answer.doubao_web_prompt"));
        // The follow-on text goes after the reply marks, so it ends up last. With "F" the result
        // is "A\nM\nF", and the first batch stays "A\nM".
        return followOnBatch ? prompt + "\n" + Localizer.GetString("ai_answer.doubao_web_follow_on") : prompt;
    }

    /// <summary>讲解提示词。</summary>
    public static string ExplainForCurrentLanguage() => Localizer.GetString("ai_answer.explain_prompt");

    /// <summary>将回复结构标记规范追加到提示词末尾。</summary>
    public static string WithReplyMarks(string prompt) => prompt.TrimEnd() + "\n" + Localizer.GetString("ai_answer.reply_marks");
}
