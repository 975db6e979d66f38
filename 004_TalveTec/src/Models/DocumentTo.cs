/*
 * Shapes of a document entry and its metadata pairs as the server's JSON returns them, with each
 * JsonProperty mapping a snake_case key onto a property. A list of these entries is what the
 * signed-documents call yields and what download and pull consume.
 */
using Newtonsoft.Json;

namespace TalveTec.Models
{
    public class DocumentTo
    {
        [JsonProperty("document_id")]
        public int DocumentId { get; set; }


        /// <summary>
        /// Used as the file name inside the save folder, after a check that the resolved path stays
        /// within that folder.
        /// </summary>
        [JsonProperty("document_name")]
        public string DocumentName { get; set; }


        /// <summary>
        /// Nullable, so a JSON null here deserializes instead of making Newtonsoft throw.
        /// </summary>
        [JsonProperty("user_id")]
        public int? UserId { get; set; }


        [JsonProperty("is_reported")]
        public bool IsReported { get; set; }


        [JsonProperty("docUrl")]
        public string DocUrl { get; set; }


        [JsonProperty("document_status")]
        public string DocumentStatus { get; set; }


        [JsonProperty("date_created")]
        public string DateCreated { get; set; }


        [JsonProperty("is_closed")]
        public bool IsClosed { get; set; }


        [JsonProperty("is_pulled")]
        public bool IsPulled { get; set; }


        [JsonProperty("size")]
        public long Size { get; set; }


        [JsonProperty("document_type")]
        public string DocumentType { get; set; }


        /// <summary>
        /// When true, ExceptionMessage is written to a .ERR file next to the downloaded document.
        /// </summary>
        [JsonProperty("is_exception")]
        public bool IsException { get; set; }


        [JsonProperty("exception_message")]
        public string ExceptionMessage { get; set; }


        [JsonProperty("metadatas")]
        public DocumentMetadataTO[] Metadatas { get; set; }
    }

    public class DocumentMetadataTO
    {
        [JsonProperty("metadata_key")]
        public string MetadataKey { get; set; }

        [JsonProperty("metadata_value")]
        public string MetadataValue { get; set; }
    }
}
