/*
 * Shrinks the gaps left by empty lines in a UI Text by shifting its vertices after the mesh is
 * built: ModifyMesh finds lines that start with a newline, then moves each later vertex by the
 * accumulated removed height, with a starting offset chosen by vertical alignment.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class EmptyLineSpacingText : BaseMeshEffect
{
    protected Text m_text;
    
    protected Text TextUI
    {
        get
        {
            if (m_text == null)
                m_text = GetComponent<Text>();
            return m_text;
        }
    }
    
    protected bool HasText
    {
        get
        {
            return TextUI != null;
        }
    }
    
    [SerializeField, Range(0,1)]
    protected float m_emptyLineSpacing = 1;

    /// <summary>
    /// Adapt empty lines spacing
    /// </summary>
    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive() || !HasText)
        {
            return;
        }

        var lines = m_text.cachedTextGenerator.lines;
        var starts = new List<KeyValuePair<int, float>>();
        var textInsetOffset = 0f;
        for (var index = 0; index < lines.Count; index++)
        {
            var line = lines[index];
            // A line whose first character is a newline holds no text; the bounds check skips
            // lines whose start index lies past the end of the string.
            if (line.startCharIdx < m_text.text.Length && m_text.text[line.startCharIdx] == '\n')
            {
                var emptyLineOffset = (lines[index].height * (1 - m_emptyLineSpacing)) / m_text.pixelsPerUnit;
                // Vertex index = character index * 4, one quad per character, so an empty line
                // starting at character 3 is keyed at vertex 12; keys come out ascending because
                // lines are visited in order, which the vertex loop below relies on.
                starts.Add(new KeyValuePair<int, float>(lines[index].startCharIdx * 4, emptyLineOffset));
                textInsetOffset += emptyLineOffset;
            }
        }
        
        //to adapt for lower, middle and upper alignments
        float moveFactor = 1;
        // Example with two empty lines removing 10 each: lower alignment starts at -20, middle at
        // -10 and upper at 0, and passing each recorded start adds 10.
        switch (TextUI.alignment)
        {
            case TextAnchor.LowerLeft:
            case TextAnchor.LowerCenter:
            case TextAnchor.LowerRight:
                textInsetOffset = -textInsetOffset;
                moveFactor = 1;
                break;
            case TextAnchor.MiddleLeft:
            case TextAnchor.MiddleCenter:
            case TextAnchor.MiddleRight:
                textInsetOffset = -textInsetOffset / 2;
                moveFactor = 1;
                break;
            case TextAnchor.UpperLeft:
            case TextAnchor.UpperCenter:
            case TextAnchor.UpperRight:
                textInsetOffset = 0;
                moveFactor = 1;
                break;

        }

        if (starts.Count == 0)
        {
            return;
        }

        var vertex = new UIVertex();
        var startIndex = 0;
        for (var i = 0; i < vh.currentVertCount; i++)
        {
            
            if (startIndex < starts.Count)
            {
                if (i == starts[startIndex].Key)
                {
                    textInsetOffset = textInsetOffset + moveFactor * starts[startIndex].Value;
                    startIndex++;
                }
            }
            
            vh.PopulateUIVertex(ref vertex, i);
            vertex.position = new Vector3(vertex.position.x, vertex.position.y + textInsetOffset + vertex.position.z);
            vh.SetUIVertex(vertex, i);
        }
    }
}
