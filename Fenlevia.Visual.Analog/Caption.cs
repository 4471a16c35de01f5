/*
 * Caption holds one label's text, colour and position as plain mutable properties, and CaptionList
 * collects captions; both are marked serializable so they can be used with serializers that honour
 * SerializableAttribute.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Fenlevia.Visual.Analog
{
    [Serializable]
    public class Caption
    {

        /// <summary>
        /// Left unset, the position is the PointF default of (0, 0), while the colour starts black
        /// and the text empty.
        /// </summary>
        private PointF _position;
        public Caption()
        {
        }

        private Color _color = Color.Black;
        public Color CapColor
        {
            get { return _color; }
            set { _color = value; }
        }

        private string _text = "";
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public PointF Position
        {
            get { return _position; }
            set { _position = value; }
        }
    }

    [Serializable]
    public class CaptionList : List<Caption>
    {
        public CaptionList()
        {
        }
    }
}
