/*
 * Wraps a stored message template record and copies its fields into properties at construction.
 * Create is the only way to build one, and it rejects a null record.
 */
using System;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.FFCEnum;

namespace FensaTix.DomainObject
{
    public class MessageTemplate
    {
        private readonly MessageTemplates _entity;

        public Guid Id { get; private set; }
        public string TemplateName { get; set; }
        public MessageTemplateType TemplateType { get; set; }
        public string TemplateContent { get; set; }
        public string EmailSubject { get; set; }
        public long CompanyId { get; set; }

        private MessageTemplate(MessageTemplates entity)
        {
            _entity = entity;
            Id = _entity.Id;
            TemplateName = _entity.TemplateName;
            // The stored integer is cast directly. C# does not check the cast, so a number with no
            // matching MessageTemplateType member still produces a value.
            TemplateType = (MessageTemplateType) _entity.TemplateType;
            TemplateContent = _entity.TemplateContent;
            EmailSubject = _entity.EmailSubject;
            CompanyId = _entity.CompanyId;
        }

        public static MessageTemplate Create(MessageTemplates entity)
        {
            // A plain Exception with this message is the only signal for a missing record, so
            // callers cannot catch a more specific type.
            if (entity is null) throw new Exception("MessageTemplate entity not found");
            return new MessageTemplate(entity);
        }
    }
}
