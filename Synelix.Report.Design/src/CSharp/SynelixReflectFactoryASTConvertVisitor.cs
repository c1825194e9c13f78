/*
 * Turns a parser AST into a SynelixDefaultCompilationUnit for a project content.
 * VisitCompilationUnit copies the usings and visits each type, and each type becomes a
 * SynelixClass appended to the unit. Each member becomes a SynelixMember on that class, and the
 * unit's FileName is left unset.
 */
using System;
using Synelix.CSharp.Dom;

namespace Synelix.CSharp.ReflectFactory
{
    /// <summary>
    /// 把分析器的语法树转换成项目内容使用的编译单元
    /// </summary>
    public class SynelixReflectFactoryASTConvertVisitor : ISynelixAstVisitor
    {
        /// <summary>
        /// Results accumulate here, so visiting a second tree with the same instance appends to the
        /// same unit.
        /// </summary>
        private SynelixDefaultCompilationUnit FCu;
        private SupportedLanguage FLanguage;

        public SynelixReflectFactoryASTConvertVisitor(ISynelixProjectContent projectContent, SupportedLanguage language)
        {
            FCu = new SynelixDefaultCompilationUnit(projectContent);
            FLanguage = language;
        }

        public ISynelixCompilationUnit Cu { get { return FCu; } }

        public object VisitCompilationUnit(SynelixCompilationUnit unit, object data)
        {
            FCu.Usings.AddRange(unit.Usings);
            foreach (SynelixTypeDeclaration type in unit.Types)
                type.AcceptVisitor(this, data);
            return FCu;
        }

        public object VisitTypeDeclaration(SynelixTypeDeclaration type, object data)
        {
            SynelixClass c = new SynelixClass();
            c.Namespace = type.Namespace;
            c.Name = type.Name;
            c.Kind = type.Kind;
            c.BaseTypes.AddRange(type.BaseTypes);
            c.StartOffset = type.StartOffset;
            c.EndOffset = type.EndOffset;
            foreach (SynelixMemberDeclaration member in type.Members)
                c.Members.Add((SynelixMember)member.AcceptVisitor(this, c));
            FCu.Classes.Add(c);
            return c;
        }

        public object VisitMemberDeclaration(SynelixMemberDeclaration member, object data)
        {
            SynelixMember m = new SynelixMember();
            m.Name = member.Name;
            // The declared type text becomes ReturnType, which Signature shows before the name.
            m.ReturnType = member.TypeName;
            m.Kind = member.Kind;
            m.Parameters = member.Parameters;
            m.IsStatic = member.IsStatic;
            return m;
        }
    }
}
