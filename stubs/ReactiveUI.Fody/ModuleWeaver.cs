// Stand-in replacement for ReactiveUI.Fody (the weaver). Fody calls it after compilation:
// - [Reactive] auto-property of an IReactiveObject: the setter becomes
//   this.RaiseAndSetIfChanged(ref <Name>k__BackingField, value, "Name").
// - [ObservableAsProperty] property (attribute on the property or on its getter): a field
//   "$Name" of type ObservableAsPropertyHelper<T> is added, which ToPropertyEx fills, and the
//   getter returns $Name.Value once that field is set (before, it runs as compiled).
using System.Collections.Generic;
using System.Linq;
using Fody;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Cecil.Rocks;

public class ModuleWeaver : BaseModuleWeaver
{
    private const string ReactiveAttributeName = "ReactiveUI.Fody.Helpers.ReactiveAttribute";
    private const string ObservableAsPropertyAttributeName = "ReactiveUI.Fody.Helpers.ObservableAsPropertyAttribute";
    private const string ReactiveObjectInterfaceName = "ReactiveUI.IReactiveObject";

    private MethodReference raiseAndSetIfChanged;
    private TypeReference reactiveObjectInterface;
    private TypeReference observableAsPropertyHelper;
    private MethodReference observableAsPropertyHelperValue;

    public override IEnumerable<string> GetAssembliesForScanning() => Enumerable.Empty<string>();

    public override void Execute()
    {
        foreach (TypeDefinition type in ModuleDefinition.GetTypes().Where(t => t.IsClass && t.HasProperties).ToList())
        {
            foreach (PropertyDefinition property in type.Properties.ToList())
            {
                bool reactive = HasAttribute(property, ReactiveAttributeName);
                bool observableAsProperty = HasAttribute(property, ObservableAsPropertyAttributeName)
                    || (property.GetMethod != null && HasAttribute(property.GetMethod, ObservableAsPropertyAttributeName));
                if (!reactive && !observableAsProperty)
                {
                    continue;
                }

                TypeReference reactiveInterface = FindReactiveObjectInterface(type);
                if (reactiveInterface == null)
                {
                    WriteWarning($"{type.FullName}.{property.Name}: the class does not implement {ReactiveObjectInterfaceName}; property left as compiled.");
                    continue;
                }
                ImportReactiveUI(reactiveInterface);

                if (reactive)
                {
                    WeaveReactive(property);
                }
                if (observableAsProperty)
                {
                    WeaveObservableAsProperty(type, property);
                }
            }
        }
    }

    private static bool HasAttribute(ICustomAttributeProvider provider, string fullName)
    {
        return provider.HasCustomAttributes && provider.CustomAttributes.Any(a => a.AttributeType.FullName == fullName);
    }

    /// <summary>
    /// IReactiveObject as implemented by the type or one of its bases; null when none does.
    /// </summary>
    private TypeReference FindReactiveObjectInterface(TypeDefinition type)
    {
        for (TypeDefinition t = type; t != null;)
        {
            InterfaceImplementation found = t.Interfaces.FirstOrDefault(i => i.InterfaceType.FullName == ReactiveObjectInterfaceName);
            if (found != null)
            {
                return found.InterfaceType;
            }
            if (t.BaseType == null)
            {
                return null;
            }
            try
            {
                t = t.BaseType.Resolve();
            }
            catch (AssemblyResolutionException e)
            {
                WriteWarning($"{type.FullName}: base type {t.BaseType.FullName} not resolved ({e.Message}).");
                return null;
            }
        }
        return null;
    }

    /// <summary>
    /// Imports, once, the ReactiveUI members the woven code calls, from the assembly that
    /// declares IReactiveObject.
    /// </summary>
    private void ImportReactiveUI(TypeReference reactiveInterface)
    {
        if (raiseAndSetIfChanged != null)
        {
            return;
        }
        TypeDefinition interfaceDefinition = reactiveInterface.Resolve();
        ModuleDefinition reactiveUI = interfaceDefinition.Module;

        TypeDefinition extensions = reactiveUI.GetType("ReactiveUI.IReactiveObjectExtensions");
        MethodDefinition raise = extensions.Methods.Single(m => m.Name == "RaiseAndSetIfChanged" && m.Parameters.Count == 4 && m.GenericParameters.Count == 2);
        raiseAndSetIfChanged = ModuleDefinition.ImportReference(raise);
        reactiveObjectInterface = ModuleDefinition.ImportReference(interfaceDefinition);

        TypeDefinition helper = reactiveUI.GetType("ReactiveUI.ObservableAsPropertyHelper`1");
        observableAsPropertyHelper = ModuleDefinition.ImportReference(helper);
        observableAsPropertyHelperValue = ModuleDefinition.ImportReference(helper.Properties.Single(p => p.Name == "Value").GetMethod);
    }

    private void WeaveReactive(PropertyDefinition property)
    {
        MethodDefinition setter = property.SetMethod;
        Instruction store = setter?.Body.Instructions.FirstOrDefault(i =>
            i.OpCode == OpCodes.Stfld && ((FieldReference)i.Operand).Name == $"<{property.Name}>k__BackingField");
        if (store == null || setter.IsStatic)
        {
            WriteWarning($"{property.DeclaringType.FullName}.{property.Name}: [Reactive] needs an instance auto-property with a setter; property left as compiled.");
            return;
        }
        // The stfld operand already names the field on the right (possibly generic) declaring type.
        FieldReference backingField = (FieldReference)store.Operand;

        GenericInstanceMethod raise = new GenericInstanceMethod(raiseAndSetIfChanged);
        raise.GenericArguments.Add(reactiveObjectInterface);
        raise.GenericArguments.Add(setter.Parameters[0].ParameterType);

        SequencePoint firstPoint = setter.DebugInformation.SequencePoints.FirstOrDefault();
        setter.DebugInformation.SequencePoints.Clear();
        setter.Body.Instructions.Clear();
        setter.Body.ExceptionHandlers.Clear();
        setter.Body.Variables.Clear();

        ILProcessor il = setter.Body.GetILProcessor();
        Instruction start = il.Create(OpCodes.Ldarg_0);
        il.Append(start);
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Ldflda, backingField);
        il.Emit(OpCodes.Ldarg_1);
        il.Emit(OpCodes.Ldstr, property.Name);
        il.Emit(OpCodes.Call, raise);
        il.Emit(OpCodes.Pop);
        il.Emit(OpCodes.Ret);

        if (firstPoint != null)
        {
            setter.DebugInformation.SequencePoints.Add(new SequencePoint(start, firstPoint.Document)
            {
                StartLine = firstPoint.StartLine,
                StartColumn = firstPoint.StartColumn,
                EndLine = firstPoint.EndLine,
                EndColumn = firstPoint.EndColumn,
            });
        }
    }

    private void WeaveObservableAsProperty(TypeDefinition type, PropertyDefinition property)
    {
        MethodDefinition getter = property.GetMethod;
        string fieldName = "$" + property.Name;
        if (getter == null || getter.IsStatic || !getter.HasBody || type.Fields.Any(f => f.Name == fieldName))
        {
            WriteWarning($"{type.FullName}.{property.Name}: [ObservableAsProperty] needs an instance property with a getter; property left as compiled.");
            return;
        }

        GenericInstanceType helperType = new GenericInstanceType(observableAsPropertyHelper);
        helperType.GenericArguments.Add(getter.ReturnType);
        FieldDefinition field = new FieldDefinition(fieldName, FieldAttributes.Private, helperType);
        type.Fields.Add(field);

        // In a generic class the code must name the field on the class's own instance, Type<T>.
        FieldReference fieldReference = field;
        if (type.HasGenericParameters)
        {
            GenericInstanceType self = new GenericInstanceType(type);
            foreach (GenericParameter parameter in type.GenericParameters)
            {
                self.GenericArguments.Add(parameter);
            }
            fieldReference = new FieldReference(field.Name, field.FieldType, self);
        }

        MethodReference value = new MethodReference(observableAsPropertyHelperValue.Name, observableAsPropertyHelperValue.ReturnType, helperType)
        {
            HasThis = true,
        };

        // The compiled body stays behind the inserted null check and runs while $Name is unset,
        // whereas ReactiveUI.Fody replaces the getter body.
        MethodBody body = getter.Body;
        body.SimplifyMacros();
        Instruction original = body.Instructions[0];
        ILProcessor il = body.GetILProcessor();
        il.InsertBefore(original, il.Create(OpCodes.Ldarg_0));
        il.InsertBefore(original, il.Create(OpCodes.Ldfld, fieldReference));
        il.InsertBefore(original, il.Create(OpCodes.Brfalse, original));
        il.InsertBefore(original, il.Create(OpCodes.Ldarg_0));
        il.InsertBefore(original, il.Create(OpCodes.Ldfld, fieldReference));
        il.InsertBefore(original, il.Create(OpCodes.Callvirt, value));
        il.InsertBefore(original, il.Create(OpCodes.Ret));
        body.OptimizeMacros();
    }
}
