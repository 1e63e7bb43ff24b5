/*
 * Stand-in for the native menu engine epCore.dll, which can't be had. MenuSink reaches the engine
 * through [DllImport("epCore.dll")] AjaxCreateMnuFile; on Mono that name resolves to this
 * libepCore.so beside the program. It loads the managed part of the stand-in (epCoreStub.dll, in
 * the same folder), calls its factory and hands back the IAjaxEnvFile pointer it returns. The
 * functions below are exported by the mono executable that runs the program.
 */
extern void *mono_assembly_load_with_partial_name(const char *name, int *status);
extern void *mono_assembly_get_image(void *assembly);
extern void *mono_class_from_name(void *image, const char *name_space, const char *name);
extern void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
extern void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);
extern void *mono_object_unbox(void *obj);

#define E_FAIL ((int)0x80004005)

int AjaxCreateMnuFile(void **ppEnvFile)
{
	int status = 0;
	void *exc = 0;
	void *assembly, *klass, *method, *result;

	*ppEnvFile = 0;
	assembly = mono_assembly_load_with_partial_name("epCoreStub", &status);
	if (!assembly)
		return E_FAIL;
	klass = mono_class_from_name(mono_assembly_get_image(assembly), "EpCoreStub", "MnuFile");
	method = klass ? mono_class_get_method_from_name(klass, "Create", 0) : 0;
	if (!method)
		return E_FAIL;
	result = mono_runtime_invoke(method, 0, 0, &exc);
	if (exc || !result)
		return E_FAIL;
	*ppEnvFile = *(void **)mono_object_unbox(result);
	return 0;
}
