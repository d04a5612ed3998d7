// Stand-in for the Java side of Unity's AndroidJavaObject/AndroidJavaClass (JNI on a device): the
// engine stand-in (stubs/UnityEngine/AndroidJavaObject.cs) runs `java -cp <classes> AndroidJavaBridge`
// and writes one request a line, tab-separated: op (class, new, call, static, get), target (a class
// name or an object handle), member, then the arguments. A value is typed by its first letter:
// n null, s string (UTF-8 in Base64), i int, z boolean, o handle of an object kept here.
// Each request gets one answer line starting with \u0001: "ok<TAB>value" or "err<TAB>message in
// Base64". Whatever the called code prints comes before it on standard output.
import java.io.BufferedReader;
import java.io.InputStreamReader;
import java.io.PrintStream;
import java.lang.invoke.MethodType;
import java.lang.reflect.Constructor;
import java.lang.reflect.InvocationTargetException;
import java.lang.reflect.Method;
import java.lang.reflect.Modifier;
import java.nio.charset.StandardCharsets;
import java.util.ArrayList;
import java.util.Base64;
import java.util.List;

public class AndroidJavaBridge {
    private static final List<Object> objects = new ArrayList<>();

    public static void main(String[] args) throws Exception {
        BufferedReader in = new BufferedReader(new InputStreamReader(System.in, StandardCharsets.UTF_8));
        PrintStream out = System.out;
        for (String line; (line = in.readLine()) != null; ) {
            String answer;
            try {
                answer = "ok\t" + write(run(line.split("\t", -1)));
            } catch (Throwable e) {
                Throwable cause = e instanceof InvocationTargetException ? e.getCause() : e;
                answer = "err\t" + Base64.getEncoder().encodeToString(cause.toString().getBytes(StandardCharsets.UTF_8));
            }
            out.println('\u0001' + answer);
            out.flush();
        }
    }

    private static Object run(String[] f) throws Exception {
        Object[] args = new Object[f.length - 3];
        for (int i = 0; i < args.length; i++) {
            args[i] = read(f[i + 3]);
        }
        switch (f[0]) {
            case "class":
                return Class.forName(f[1]);
            case "new":
                for (Constructor<?> c : Class.forName(f[1]).getConstructors()) {
                    if (fits(c.getParameterTypes(), args)) {
                        return c.newInstance(args);
                    }
                }
                break;
            case "call":
            case "static":
                Object target = read(f[1]);
                Class<?> type = target instanceof Class && f[0].equals("static") ? (Class<?>) target : target.getClass();
                for (Method m : type.getMethods()) {
                    if (m.getName().equals(f[2]) && Modifier.isStatic(m.getModifiers()) == f[0].equals("static")
                            && fits(m.getParameterTypes(), args)) {
                        return m.invoke(target, args);
                    }
                }
                break;
            case "get":
                Object owner = read(f[1]);
                return (owner instanceof Class ? (Class<?>) owner : owner.getClass()).getField(f[2]).get(null);
        }
        throw new NoSuchMethodException(f[1] + "." + f[2]);
    }

    private static boolean fits(Class<?>[] params, Object[] args) {
        if (params.length != args.length) {
            return false;
        }
        for (int i = 0; i < params.length; i++) {
            Class<?> boxed = MethodType.methodType(params[i]).wrap().returnType();
            if (args[i] == null ? params[i].isPrimitive() : !boxed.isInstance(args[i])) {
                return false;
            }
        }
        return true;
    }

    private static Object read(String value) {
        String rest = value.substring(1);
        switch (value.charAt(0)) {
            case 's': return new String(Base64.getDecoder().decode(rest), StandardCharsets.UTF_8);
            case 'i': return Integer.valueOf(rest);
            case 'z': return Boolean.valueOf(rest);
            case 'o': return objects.get(Integer.parseInt(rest));
            default: return null;
        }
    }

    private static String write(Object value) {
        if (value == null) {
            return "n";
        } else if (value instanceof String) {
            return "s" + Base64.getEncoder().encodeToString(((String) value).getBytes(StandardCharsets.UTF_8));
        } else if (value instanceof Integer) {
            return "i" + value;
        } else if (value instanceof Boolean) {
            return "z" + value;
        }
        objects.add(value);
        return "o" + (objects.size() - 1);
    }
}
