// Replaces SimpleJSON, which no registry here serves: only the members that src/SimpleJSON/JSON.cs and
// PlayerData call, handing the parsing and writing on to System.Text.Json.
using System.Text.Json.Nodes;

namespace SimpleJSON
{
    public class JSONNode
    {
        internal readonly JsonNode node;

        internal JSONNode(JsonNode node)
        {
            this.node = node;
        }

        public static JSONNode Parse(string aJSON)
        {
            return Wrap(JsonNode.Parse(aJSON));
        }

        static JSONNode Wrap(JsonNode node)
        {
            return node is JsonObject o ? new JSONObject(o) : new JSONNode(node);
        }

        /// <summary>
        /// A key that is missing reads as 0, false or null.
        /// </summary>
        public JSONNode this[string aKey] => Wrap((node as JsonObject)?[aKey]);

        public static implicit operator JSONNode(int n) => new JSONNode(JsonValue.Create(n));
        public static implicit operator JSONNode(bool b) => new JSONNode(JsonValue.Create(b));
        public static implicit operator JSONNode(string s) => new JSONNode(JsonValue.Create(s));

        public static explicit operator int(JSONNode d) => d.node == null ? 0 : d.node.GetValue<int>();
        public static explicit operator bool(JSONNode d) => d.node != null && d.node.GetValue<bool>();
        public static explicit operator string(JSONNode d) => d.node?.GetValue<string>();

        /// <summary>
        /// The JSON text.
        /// </summary>
        public override string ToString() => node == null ? "null" : node.ToJsonString();
    }

    public class JSONObject : JSONNode
    {
        public JSONObject() : base(new JsonObject())
        {
        }

        internal JSONObject(JsonObject node) : base(node)
        {
        }

        public void Add(string aKey, JSONNode aItem)
        {
            ((JsonObject)node)[aKey] = aItem.node;
        }
    }
}
